/*
 * Runs the base pick, the parameter list and the Select event on the stub model. PickBase sets
 * RevitTools.doc and RevitTools.sel by hand, as AppMain.Execute does from the command data, before
 * calling SelectRebarBase. The selection test fills ViewTools.ListParameter itself and raises the
 * event, which the stub runs at once in the last UIApplication made.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using LibraryRevit;
using Rebar_MatchRebar;
using Rebar_SelectParameters;
using Xunit;

public class SelectParametersTests
{
    static readonly Definition Mark = new Definition("Mark");
    static readonly Definition Diameter = new Definition("Bar Diameter");
    static readonly Definition Length = new Definition("Bar Length");
    static readonly Definition Partition = new Definition("Partition");

    /// <summary>
    /// Mark and Length carry negative, built-in ids, and Length is read-only. Partition and
    /// Diameter are shared, and Diameter is read-only too.
    /// </summary>
    static Element Bar(int id, string mark, double diameter, string partition) => new Element(id,
        new Parameter(-1001, Mark, StorageType.String, mark),
        new Parameter(-1002, Length, StorageType.Double, 3.5, isReadOnly: true),
        new Parameter(501, Partition, StorageType.String, partition, isShared: true),
        new Parameter(502, Diameter, StorageType.Double, diameter, isShared: true, isReadOnly: true));

    static UIDocument PickBase(Document doc, Element picked)
    {
        var uidoc = new UIDocument(doc);
        // The constructor makes this object the stub's Session, so an event raised later in the
        // test runs against this document.
        new UIApplication(uidoc);
        uidoc.Selection.UserPick = picked;
        RevitTools.sel = uidoc.Selection;
        RevitTools.doc = doc;
        RevitTools.SelectRebarBase();
        return uidoc;
    }

    [Fact]
    public void ThePickedBaseListsSharedAndEditableBuiltInParametersByName()
    {
        var bar = Bar(10, "A", 12, "P1");
        var doc = new Document();
        doc.Add(bar);
        PickBase(doc, bar);

        Assert.Same(bar, RevitTools.ElBase);
        // Only Length, the read-only built-in parameter, is left out. The expected order is by
        // name, although the element holds Mark first and Diameter last.
        Assert.Equal(new[] { "Bar Diameter", "Mark", "Partition" }, RevitTools.RebarParameter().Select(p => p.Definition.Name));
    }

    [Fact]
    public void ValueStringsFollowTheStorageType()
    {
        var name = new Definition("P");
        Assert.Equal("B-12", ParametersUtils.ReturStringValueOfParameter(new Parameter(1, name, StorageType.String, "B-12")));
        // The stub prints numbers in invariant culture, so 0.25 keeps its point whatever the
        // machine's culture.
        Assert.Equal("0.25", ParametersUtils.ReturStringValueOfParameter(new Parameter(1, name, StorageType.Double, 0.25)));
        Assert.Equal("7", ParametersUtils.ReturStringValueOfParameter(new Parameter(1, name, StorageType.Integer, 7)));
        Assert.Equal("42", ParametersUtils.ReturStringValueOfParameter(new Parameter(1, name, StorageType.ElementId, new ElementId(42))));
        // The stub gives null for a null text value and for StorageType.None, and
        // ReturStringValueOfParameter turns both into an empty string.
        Assert.Equal("", ParametersUtils.ReturStringValueOfParameter(new Parameter(1, name, StorageType.String, null)));
        Assert.Equal("", ParametersUtils.ReturStringValueOfParameter(new Parameter(1, name, StorageType.None, null)));
    }

    [Fact]
    public void SelectPicksTheVisibleElementsWithTheBaseValuesOfTheTickedParameters()
    {
        var baseBar = Bar(10, "A", 12, "P1");
        var alike = Bar(11, "A", 12, "P2");
        var otherDiameter = Bar(12, "A", 16, "P1");
        var hidden = Bar(13, "A", 12, "P1");
        var noMark = new Element(14, new Parameter(502, Diameter, StorageType.Double, 12.0, isShared: true));
        var view = new View(1, ViewType.ThreeD);
        view.VisibleElements.AddRange(new[] { baseBar, alike, otherDiameter, noMark });
        var doc = new Document { ActiveView = view };
        doc.Add(view, baseBar, alike, otherDiameter, hidden, noMark);
        var uidoc = PickBase(doc, baseBar);

        // The window stores the ticked rows (here Mark and Bar Diameter, not Partition) before it raises the event.
        ViewTools.ListParameter = RevitTools.RebarParameter().Where(p => p.Definition != Partition).ToList();
        ExternalEvent.Create(new SelectParametersHandler()).Raise();

        // Trace with Mark A and Diameter 12 ticked: 10 is the base itself and 11 matches both, its
        // Partition P2 being unticked. 12 fails on diameter 16. 13 matches but is not in the
        // view's elements. 14 has no Mark parameter, so get_Parameter returns null and IsSameValue
        // is false.
        Assert.Equal(new[] { 10, 11 }, uidoc.Selection.GetElementIds().Select(id => id.IntegerValue));
    }
}
