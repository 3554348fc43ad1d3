/*
 * Builds the ribbon button definition that launches the add-in command. It turns two embedded
 * bitmaps into WPF image sources for the icon and the tooltip picture. It points the button at a
 * command class inside this same assembly and attaches a URL help link. It can also name an
 * availability class that Revit will ask whether the button is enabled.
 */
using Autodesk.Revit.UI;
using LibraryRevit;
using Rebar_SelectParameters.Properties;

namespace Rebar_SelectParameters
{
    public class CreatePushButtons
    {
        public static PushButtonData PushButton(string AvailabilityClassName)
        {
            System.Drawing.Image img = Properties.Resources.Select_Parameters;
            System.Windows.Media.ImageSource imageSourceSmall = ImageUti.GetImageSource(img);

            System.Drawing.Image imgtool = Properties.Resources.QuaviriaToolTip;
            System.Windows.Media.ImageSource imageTootip = ImageUti.GetImageSource(imgtool);

            // The first argument is the internal button name and must be unique within its panel.
            // The \n splits the label over two lines, and the command class is looked up by its
            // full name in the assembly at the executing assembly's path.
            PushButtonData b2Data = new PushButtonData("Select Parameters", "Select \nParam", System.Reflection.Assembly.GetExecutingAssembly().Location, "Rebar_SelectParameters.AppMain")
            {
                ToolTip = "Select the elements that have the same values \u200B\u200Bof the selected parameters",

                ToolTipImage = imageTootip,

                LongDescription = "Select the element as the base, then select the parameters to compare and finally all the elements with the same values \u200B\u200Bof the selected Parameters of the base element, " +
                                   "which are visible in the current view, will be selected. The parameters are grouped into Shared Parameters and Own parameters Revit (System). ",


                Image = imageSourceSmall,
                LargeImage = imageSourceSmall,
            };
            ContextualHelp contextHelp = new ContextualHelp(ContextualHelpType.Url, "https://www.vendor.example");
            b2Data.SetContextualHelp(contextHelp);

            // An empty string keeps Revit's default availability; any other text must be a fully
            // namespace-qualified class implementing IExternalCommandAvailability.
            if (AvailabilityClassName != string.Empty)
            {
                b2Data.AvailabilityClassName = AvailabilityClassName;
            }
            return b2Data;
        }
    }
}
