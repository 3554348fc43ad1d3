// Stands in for Revit's API (Autodesk.Revit.DB and the namespaces beside it): a plain in-memory model
// holding only what the add-in calls, so that its code runs without Revit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual, ReadOnly }
    public enum RegenerationOption { Manual }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { Mode = mode; }
        public TransactionMode Mode { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option) { Option = option; }
        public RegenerationOption Option { get; }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class Application { }
}

namespace Autodesk.Revit.Exceptions
{
    /// <summary>Thrown when the user cancels a pick.</summary>
    public class OperationCanceledException : System.OperationCanceledException
    {
        public OperationCanceledException(string message) : base(message) { }
    }
}

namespace Autodesk.Revit.DB
{
    public enum ViewType
    {
        Undefined, FloorPlan, EngineeringPlan, AreaPlan, CeilingPlan, Elevation, Section, Detail, ThreeD,
        Schedule, DraftingView, DrawingSheet, Legend, Report, Walkthrough, Rendering
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public class CategorySet { }
    public class ElementSet { }

    public class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString(CultureInfo.InvariantCulture);
    }

    public class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }
        public ElementId ElementId { get; }
    }

    /// <summary>A parameter's name; the elements that have one parameter share its definition.</summary>
    public class Definition
    {
        public Definition(string name) { Name = name; }
        public string Name { get; }
    }

    public class Parameter
    {
        /// <summary>Stand-in: a parameter of the given definition and storage type holding a value (null: none).</summary>
        public Parameter(int id, Definition definition, StorageType storageType, object value, bool isShared = false, bool isReadOnly = false)
        {
            Id = new ElementId(id);
            Definition = definition;
            StorageType = storageType;
            Value = value;
            IsShared = isShared;
            IsReadOnly = isReadOnly;
        }
        public ElementId Id { get; }
        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool IsShared { get; }
        public bool IsReadOnly { get; }
        object Value { get; }

        public string AsString() => StorageType == StorageType.String ? (string)Value : null;

        /// <summary>The value as text: numbers in invariant culture, an element id as its number.</summary>
        public string AsValueString() => StorageType == StorageType.None ? null : Convert.ToString(Value, CultureInfo.InvariantCulture);
    }

    public class Element
    {
        readonly List<Parameter> parameters;
        public Element(int id, params Parameter[] parameters)
        {
            Id = new ElementId(id);
            this.parameters = parameters.ToList();
        }
        public ElementId Id { get; }
        public IList<Parameter> GetOrderedParameters() => parameters.ToList();
        public Parameter get_Parameter(Definition definition) => parameters.FirstOrDefault(p => p.Definition == definition);
    }

    public class View : Element
    {
        public View(int id, ViewType viewType) : base(id) { ViewType = viewType; }
        public ViewType ViewType { get; }
        /// <summary>Stand-in: the elements that this view shows.</summary>
        public List<Element> VisibleElements { get; } = new List<Element>();
    }

    public class Document
    {
        readonly Dictionary<ElementId, Element> elements = new Dictionary<ElementId, Element>();
        public View ActiveView { get; set; }
        /// <summary>Stand-in: puts elements into the model.</summary>
        public void Add(params Element[] added) { foreach (var e in added) elements[e.Id] = e; }
        public Element GetElement(ElementId id) => elements.TryGetValue(id, out var e) ? e : null;
        public Element GetElement(Reference reference) => GetElement(reference.ElementId);
    }

    /// <summary>The elements that a view shows; as in Revit, it must be filtered before it is read.</summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        readonly List<Element> elements;
        bool filtered;
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            elements = ((View)document.GetElement(viewId)).VisibleElements;
        }
        /// <summary>A view shows no element types here, so this only marks the collector as filtered.</summary>
        public FilteredElementCollector WhereElementIsNotElementType()
        {
            filtered = true;
            return this;
        }
        public IEnumerator<Element> GetEnumerator()
        {
            if (!filtered) throw new InvalidOperationException("The collector has no filter applied.");
            return elements.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
