// Stands in for Revit's API (Autodesk.Revit.UI, RevitAPIUI.dll): the session, its ribbon, the user's
// pick and selection, and external commands and events, kept in memory.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded, Failed, Cancelled }
    public enum ContextualHelpType { Url }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalCommandAvailability
    {
        bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories);
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    /// <summary>Raise runs the handler at once with the session's UIApplication; Revit runs it a moment later.</summary>
    public class ExternalEvent
    {
        readonly IExternalEventHandler handler;
        ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }
        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);
        public void Raise() => handler.Execute(UIApplication.Session);
    }

    public class UIDocument
    {
        public UIDocument(Document document) { Document = document; }
        public Document Document { get; }
        public Selection.Selection Selection { get; } = new Selection.Selection();
    }

    /// <summary>The running session; the one made last is the one external events run in.</summary>
    public class UIApplication
    {
        internal static UIApplication Session;
        public UIApplication(UIDocument activeUIDocument)
        {
            ActiveUIDocument = activeUIDocument;
            Session = this;
        }
        public UIDocument ActiveUIDocument { get; }
        public ApplicationServices.Application Application { get; } = new ApplicationServices.Application();
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }

    public class UIControlledApplication
    {
        readonly Dictionary<string, List<RibbonPanel>> tabs = new Dictionary<string, List<RibbonPanel>>();
        public void CreateRibbonTab(string tabName) => tabs.Add(tabName, new List<RibbonPanel>());
        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            var panel = new RibbonPanel(panelName);
            tabs[tabName].Add(panel);
            return panel;
        }
        /// <summary>Stand-in: every panel on every tab.</summary>
        public IEnumerable<RibbonPanel> Panels => tabs.Values.SelectMany(p => p);
    }

    public class RibbonPanel
    {
        public RibbonPanel(string name) { Name = name; }
        public string Name { get; }
        /// <summary>Stand-in: what AddItem was given.</summary>
        public List<RibbonItemData> Items { get; } = new List<RibbonItemData>();
        /// <summary>
        /// Revit's AddItem returns the created RibbonItem; this stub returns nothing and only
        /// records the data in Items.
        /// </summary>
        public void AddItem(RibbonItemData item) => Items.Add(item);
    }

    public class ContextualHelp
    {
        /// <summary>
        /// The help type is dropped here, while Revit's ContextualHelp keeps it as its HelpType.
        /// </summary>
        public ContextualHelp(ContextualHelpType helpType, string helpPath) { HelpPath = helpPath; }
        public string HelpPath { get; }
    }

    public class RibbonItemData
    {
        public string Name { get; protected set; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
        public ImageSource ToolTipImage { get; set; }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
        {
            Name = name;
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }
        public string AssemblyName { get; }
        public string ClassName { get; }
        public string AvailabilityClassName { get; set; }
        public ImageSource Image { get; set; }
        public ImageSource LargeImage { get; set; }
        public ContextualHelp ContextualHelp { get; private set; }
        public void SetContextualHelp(ContextualHelp help) => ContextualHelp = help;
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Element }

    public class Selection
    {
        ICollection<ElementId> selected = new List<ElementId>();
        /// <summary>Stand-in: the element that the user will pick; null stands for a cancelled pick.</summary>
        public Element UserPick { get; set; }
        /// <summary>
        /// Both arguments are ignored here: no prompt is shown and the pick is not limited by
        /// object type, where Revit waits for the user to click an element.
        /// </summary>
        public Reference PickObject(ObjectType objectType, string statusPrompt)
        {
            if (UserPick == null) throw new Exceptions.OperationCanceledException("The user aborted the pick operation.");
            return new Reference(UserPick);
        }
        public ICollection<ElementId> GetElementIds() => selected.ToList();
        public void SetElementIds(ICollection<ElementId> elementIds) => selected = elementIds.ToList();
    }
}
