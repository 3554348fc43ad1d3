using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rebar_SelectParameters
{
    /// <summary>
    /// The command of the ribbon button: the user picks the base element, then the window opens
    /// with its parameters.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class AppMain : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            RevitTools.commandData = commandData;
            RevitTools.uidoc = commandData.Application.ActiveUIDocument;
            RevitTools.app = commandData.Application.Application;
            RevitTools.doc = RevitTools.uidoc.Document;
            RevitTools.sel = RevitTools.uidoc.Selection;
            try
            {
                RevitTools.SelectRebarBase();
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }
            // The window's constructor reads the base's parameters, so it opens only after the pick.
            QuaviriaApp.thisApp.ShowForm();
            return Result.Succeeded;
        }
    }
}
