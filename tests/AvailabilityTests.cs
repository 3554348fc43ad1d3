/*
 * Checks the three availability classes against every ViewType value and against a session without
 * a document. The model-view class must accept exactly five view types, the sheet class only
 * DrawingSheet and the schedule class only Schedule.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Rebar_SelectParameters;
using Xunit;

public class AvailabilityTests
{
    static bool IsAvailable(IExternalCommandAvailability availability, ViewType viewType)
    {
        // The view is not added to the document, so it is reachable only through ActiveView.
        var doc = new Document { ActiveView = new View(1, viewType) };
        return availability.IsCommandAvailable(new UIApplication(new UIDocument(doc)), new CategorySet());
    }

    [Fact]
    public void EachButtonIsEnabledOnlyInItsViewsAndNeverWithoutADocument()
    {
        var modelViews = new[] { ViewType.ThreeD, ViewType.Section, ViewType.FloorPlan, ViewType.EngineeringPlan, ViewType.Detail };
        IExternalCommandAvailability[] availabilities = { new AvailabilityModelView(), new AvailabilityViewSheet(), new AvailabilitySchedule() };
        foreach (ViewType viewType in Enum.GetValues(typeof(ViewType)))
        {
            Assert.Equal(modelViews.Contains(viewType), IsAvailable(availabilities[0], viewType));
            Assert.Equal(viewType == ViewType.DrawingSheet, IsAvailable(availabilities[1], viewType));
            Assert.Equal(viewType == ViewType.Schedule, IsAvailable(availabilities[2], viewType));
        }
        // A UIApplication built from null has no ActiveUIDocument, which stands for Revit with no
        // open document.
        Assert.All(availabilities, a => Assert.False(a.IsCommandAvailable(new UIApplication(null), new CategorySet())));
    }
}
