/*
 * Selects, in the active view, the elements whose values match the base element's. Execute reads
 * each ticked parameter's definition and display string once. It then keeps every non-type element
 * in the active view whose parameter of each such definition exists and shows the same string.
 * Those ids replace the current selection.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using LibraryRevit;
using Rebar_SelectParameters;

namespace Rebar_MatchRebar
{
    /// <summary>
    /// Raised by the window's Select button: selects every element in the active view whose
    /// values of the ticked parameters (ViewTools.ListParameter) equal the base's.
    /// </summary>
    public class SelectParametersHandler : IExternalEventHandler
    {
        public void Execute(UIApplication app)
        {
            UIDocument uidoc = app.ActiveUIDocument;
            Document doc = uidoc.Document;
            // The base's values become strings here, before the collector runs, so each candidate
            // is compared against fixed text.
            var baseValues = ViewTools.ListParameter
                .Select(p => new { p.Definition, Value = ParametersUtils.ReturStringValueOfParameter(p) })
                .ToList();
            // All over an empty list is true, so with no ticked parameter every element in the
            // view is selected.
            List<ElementId> matching = new FilteredElementCollector(doc, doc.ActiveView.Id)
                .WhereElementIsNotElementType()
                .Where(x => baseValues.All(b => IsSameValue(x.get_Parameter(b.Definition), b.Value)))
                .Select(x => x.Id)
                .ToList();
            uidoc.Selection.SetElementIds(matching);
        }

        private static bool IsSameValue(Parameter parameter, string baseValue)
        {
            // An element without the definition never matches, even where the base's value is the
            // empty string.
            return parameter != null && ParametersUtils.ReturStringValueOfParameter(parameter) == baseValue;
        }

        public string GetName()
        {
            return "Select Parameters";
        }
    }
}
