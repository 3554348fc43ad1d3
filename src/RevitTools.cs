/*
 * Static holder for the current Revit session objects and the picked base element. The sel and doc
 * properties must be set before SelectRebarBase runs, and RebarParameter needs the ElBase that the
 * pick sets.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace Rebar_SelectParameters
{
    class RevitTools
    {
        static public ExternalCommandData commandData { get; set; }
        static public UIDocument uidoc { get; internal set; }
        static public Autodesk.Revit.ApplicationServices.Application app { get; set; }
        static public Document doc { get; set; }
        static public Selection sel { get; set; }
        static public Element ElBase { get; set; }
        public static void SelectRebarBase()
        {
            // PickObject throws OperationCanceledException when the user presses Esc, so a
            // cancelled pick leaves ElBase unchanged and the exception reaches the caller.
            Reference r1 = sel.PickObject(ObjectType.Element, "Select Reference Reinforcement");
            if (r1 is null) { return; }
            ElBase = doc.GetElement(r1);
        }

        public static List<Parameter> RebarParameter()
        {
            var parametersOwn = ElBase.GetOrderedParameters().ToList();
            var shared = parametersOwn.Where(x => x.IsShared).ToList();
            var own = parametersOwn.Where(x => !x.IsShared).Where(x => !x.IsReadOnly).ToList();
            // Keeps every shared parameter, read-only or not, plus the writable non-shared ones,
            // sorted by name.
            parametersOwn = own.Union(shared).ToList().OrderBy(x => x.Definition.Name).ToList();
            return parametersOwn;
        }
    }
}
