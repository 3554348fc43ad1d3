/*
 * Add-in entry point that Revit calls at startup and shutdown. Startup creates a ribbon tab and
 * panel and adds a single button, gated to model views by its availability class. ShowForm keeps
 * at most one modeless window in the static m_MyForm and hands it an ExternalEvent, so Revit API
 * work started from the window runs in a valid API context. The window's Closed handler clears the
 * field so that a later call can open a fresh window.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using LibraryRevit;
using Rebar_MatchRebar;
using Rebar_SelectParameters.Properties;

namespace Rebar_SelectParameters
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    class QuaviriaApp : IExternalApplication
    {
        public const string ribbonTab = "Quaviria Structure";
        public const string ribbonPanel = "Panel";


        public static QuaviriaApp thisApp;
        public static ViewMain m_MyForm;

        public Result OnStartup(UIControlledApplication application)
        {
            m_MyForm = null;
            thisApp = this;

            application.CreateRibbonTab(ribbonTab);
            RibbonPanel panel = application.CreateRibbonPanel(ribbonTab, ribbonPanel);
            panel.AddItem(CreatePushButtons.PushButton("Rebar_SelectParameters.AvailabilityModelView"));
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            if (m_MyForm != null && m_MyForm.Visibility.Equals(System.Windows.Visibility.Visible))
            {
                m_MyForm.Close();
            }
            return Result.Succeeded;
        }
        public void ShowForm()
        {
            // A second call while the window is open does nothing.
            if (m_MyForm != null) { return; }

            var handler = new SelectParametersHandler();
            ExternalEvent exEvent = ExternalEvent.Create(handler);


            m_MyForm = new ViewMain(exEvent);

            m_MyForm.Closed += new EventHandler(MyFormClosed);
            m_MyForm.Show();
        }
        private void MyFormClosed(object sender, EventArgs e)
        {
            m_MyForm = null;
        }
    }
}
