/*
 * Code-behind for a XAML resource dictionary whose two mouse-button handlers each open the same
 * web page with the system's default handler through Process.Start.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Rebar_SelectParameters
{
    public partial class Resources : ResourceDictionary
    {
        void FrataingLink(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example");
        }

        void AddInLink(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example");
        }
    }
}
