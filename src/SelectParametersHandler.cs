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
            List<ElementId> matching = new FilteredElementCollector(doc, doc.ActiveView.Id)
                .WhereElementIsNotElementType()
                .Where(x => ViewTools.ListParameter.All(p => IsSameValue(x.get_Parameter(p.Definition), p)))
                .Select(x => x.Id)
                .ToList();
            uidoc.Selection.SetElementIds(matching);
        }

        private static bool IsSameValue(Parameter parameter, Parameter baseParameter)
        {
            return parameter != null
                && ParametersUtils.ReturStringValueOfParameter(parameter) == ParametersUtils.ReturStringValueOfParameter(baseParameter);
        }

        public string GetName()
        {
            return "Select Parameters";
        }
    }
}
