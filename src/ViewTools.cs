/*
 * Static slot that the window fills with its ticked parameters before it raises its external
 * event.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;


namespace Rebar_SelectParameters
{
    class ViewTools
    {
        public static List<Parameter> ListParameter { get; set; }
    }
}
