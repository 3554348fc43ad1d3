/*
 * Three availability checks that Revit queries to enable or disable a command's button. Each one
 * looks only at the type of the active view and ignores the selected categories. Each returns
 * false when no document is open, and the active view is read only after that guard.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;


namespace Rebar_SelectParameters
{
    public class AvailabilityViewSheet : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication appData, CategorySet selectedCategories)
        {
            if (appData.ActiveUIDocument == null) return false;
            // The command is enabled only on a sheet view; schedules, plans and every other view
            // type disable it.
            if (appData.ActiveUIDocument.Document.ActiveView.ViewType == ViewType.DrawingSheet) return true;
            else return false;
        }
    }
    public class AvailabilitySchedule : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication appData, CategorySet selectedCategories)
        {
            if (appData.ActiveUIDocument == null) return false;
            if (appData.ActiveUIDocument.Document.ActiveView.ViewType == ViewType.Schedule) return true;
            else return false;
        }
    }
    public class AvailabilityModelView : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication appData, CategorySet selectedCategories)
        {
            if (appData.ActiveUIDocument == null) return false;
            // Enabled in 3D, section, floor plan, engineering plan and detail views; sheets,
            // schedules and any other view type fall through to false.
            if (appData.ActiveUIDocument.Document.ActiveView.ViewType == ViewType.ThreeD) return true;
            if (appData.ActiveUIDocument.Document.ActiveView.ViewType == ViewType.Section) return true;
            if (appData.ActiveUIDocument.Document.ActiveView.ViewType == ViewType.FloorPlan) return true;
            if (appData.ActiveUIDocument.Document.ActiveView.ViewType == ViewType.EngineeringPlan) return true;
            if (appData.ActiveUIDocument.Document.ActiveView.ViewType == ViewType.Detail) return true;
            if (appData.ActiveUIDocument.Document.ActiveView.ViewType == ViewType.EngineeringPlan) return true;
            return false;
        }
    }
}
