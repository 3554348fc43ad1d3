// Plays Revit's part for the add-in, on the stand-in API of stubs/: loads it from its .addin manifest,
// presses its ribbon button in a 3D view, picks the base element and shows the window; once the
// window is closed, prints what the selection holds. The window is WPF, so this runs where WPF does.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

static class Program
{
    [STAThread]
    static void Main()
    {
        var mark = new Definition("Mark");
        var diameter = new Definition("Bar Diameter");
        Element Bar(int id, string markValue, double diameterValue) => new Element(id,
            new Parameter(-1001, mark, StorageType.String, markValue),
            new Parameter(501, diameter, StorageType.Double, diameterValue, isShared: true));
        var bars = new[] { Bar(10, "A", 12), Bar(11, "A", 12), Bar(12, "B", 12), Bar(13, "A", 16) };
        var view = new View(1, ViewType.ThreeD);
        view.VisibleElements.AddRange(bars);
        var doc = new Document { ActiveView = view };
        doc.Add(view);
        doc.Add(bars);
        var uidoc = new UIDocument(doc);
        var uiapp = new UIApplication(uidoc);

        string folder = AppDomain.CurrentDomain.BaseDirectory;
        XElement addIn = XDocument.Load(Path.Combine(folder, "Rebar_SelectParameters.addin")).Root.Element("AddIn");
        Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, (string)addIn.Element("Assembly")));
        var application = (IExternalApplication)Activator.CreateInstance(assembly.GetType((string)addIn.Element("FullClassName"), true));
        var ribbon = new UIControlledApplication();
        application.OnStartup(ribbon);

        PushButtonData button = ribbon.Panels.SelectMany(p => p.Items).OfType<PushButtonData>().Single();
        var availability = (IExternalCommandAvailability)Activator.CreateInstance(assembly.GetType(button.AvailabilityClassName, true));
        Console.WriteLine($"{button.Name}: available in the 3D view: {availability.IsCommandAvailable(uiapp, new CategorySet())}");

        uidoc.Selection.UserPick = bars[0];
        var wpf = new System.Windows.Application();
        var command = (IExternalCommand)Activator.CreateInstance(assembly.GetType(button.ClassName, true));
        string message = null;
        Console.WriteLine($"Command: {command.Execute(new ExternalCommandData { Application = uiapp }, ref message, new ElementSet())}");
        wpf.Run();
        application.OnShutdown(ribbon);
        Console.WriteLine("Selected: " + string.Join(", ", uidoc.Selection.GetElementIds()));
    }
}
