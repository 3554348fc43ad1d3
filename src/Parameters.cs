/*
 * One row of the parameter list: its display name, value text, id, tick state and the Revit
 * parameter itself.
 */
using Autodesk.Revit.DB;

namespace Rebar_SelectParameters
{
    public class Parameters
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ValueString { get; set; }
        public bool? IsChecked { get; set; }
        public Parameter parameter { get; set; }
    }
}
