/*
 * Modeless window that lists the base element's parameters with tick boxes, lets the user filter
 * them by name or toggle all ticks, and sends the ticked ones on. The constructor reads the
 * parameters through RevitTools, so the base element must already be picked. _parameters keeps the
 * full list, and _filterParameters holds the current search result. Every refresh rebuilds the
 * rows from the search result, so each row's tick is reset to IsCheckedAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using LibraryRevit;
using Rebar_SelectParameters.Properties;

namespace Rebar_SelectParameters
{
    public partial class ViewMain : Window
    {
        #region"Properties"
        private ExternalEvent m_ExEvent;
        /// <summary>
        /// Static, so the remembered height is shared by every instance; it is the height right
        /// after InitializeComponent.
        /// </summary>
        private static double ThisHeigth;
        private static bool IsMinimize;
        public List<Parameter> _parameters { get; set; }
        public List<Parameter> _filterParameters { get; set; }
        public bool? IsCheckedAll { get; set; }

        public string projectVersion = CommonAssemblyInfo.Number;
        #endregion
        #region"Constructor prodecure"
        public ViewMain(ExternalEvent exEvent)
        {
            m_ExEvent = exEvent;
            InitializeComponent();
            ThisHeigth = Height;
            IsMinimize = false;
            _parameters = RevitTools.RebarParameter();
            _filterParameters = _parameters;
            IsCheckedAll = true;
            treeView.ItemsSource = ReturListParameters(_parameters);
        }
        #endregion
        #region "Methods"
        /// <summary>
        /// Toggles between the full height and a 70-unit bar; for example, a window built at 500
        /// shrinks to 70 and then returns to 500.
        /// </summary>
        public void ChangeHeigth()
        {
            if (IsMinimize)
            {
                Height = ThisHeigth;
                IsMinimize = false;
            }
            else
            {
                Height = 70;
                IsMinimize = true;
            }
        }
        private List<Parameters> ReturListParameters(List<Parameter> parameters)
        {
            List<Parameters> listParameters = new List<Parameters>() { };

            // A null input yields null, which leaves the tree empty instead of throwing.
            if (parameters == null)
                return null;
                

            foreach (var parameter in parameters)
            {
                // Each Revit parameter becomes one row with its name, its value text and its id as
                // an integer.
                Parameters p = new Parameters
                {
                    Name = parameter.Definition.Name,
                    ValueString = ParametersUtils.ReturStringValueOfParameter(parameter),
                    Id = parameter.Id.IntegerValue,
                    IsChecked = IsCheckedAll,
                    parameter = parameter
                };
                listParameters.Add(p);
            }
            return listParameters;
        }
        #endregion
        #region"Properties"
        public string ProjectVersion
        {
            get { return projectVersion; }
            set { projectVersion = value; }
        }
        #endregion

        #region"Events Button"
        private void TtitleButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ChangeHeigth();
        }
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws InvalidOperationException unless the left mouse button is down,
                // hence the empty catch.
                DragMove();
            }
            catch
            {
                // ignored
            }
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void imgLogo_Loaded(object sender, RoutedEventArgs e)
        {
            //aqui se coloca el logo de selct
            System.Drawing.Image img = Properties.Resources.Icon;
            System.Windows.Media.ImageSource imageSource = ImageUti.GetImageSource(img);

            Icon = imageSource;
            imgLogo.Source = imageSource;
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The list is stored before Raise because the handler runs later, after this click
            // returns.
            ViewTools.ListParameter = GetCheckedParameter();
            m_ExEvent.Raise();
        }
        private List<Parameter> GetCheckedParameter()
        {
            List<Parameter> parameters = new List<Parameter>() { };
            // Walks the rows currently bound to the tree, so only parameters that pass the search
            // filter can be sent.
            foreach (var item in treeView.ItemsSource)
            {
                Parameters p = item as Parameters;
                if (!p.IsChecked.Value)
                    continue;

                parameters.Add(p.parameter);
            }
            return parameters;
        }
        private void Search_TextChanged(object sender, TextChangedEventArgs e)
        {
            // When the box holds the text "Buscar", that text is selected so the next keystroke
            // replaces it.
            if (Search.Text == "Buscar") Search.Select(0, Search.Text.Length);
            if (_parameters == null)
                return;
            if (Search.Text == string.Empty)
            {
                treeView.ItemsSource = _parameters;
            }
            // Case-insensitive substring match on the name through ToUpper; for example, "dia"
            // matches "Bar Diameter", and an empty box matches every name.
            _filterParameters = _parameters.Where(x => x.Definition.Name.ToUpper().Contains(Search.Text.ToUpper())).ToList();
            treeView.ItemsSource = ReturListParameters(_filterParameters);
        }
        private void CheckedAll_Click(object sender, RoutedEventArgs e)
        {
            // Flips the shared tick state and rebuilds the visible rows, which discards any ticks
            // set by hand.
            if (IsCheckedAll.Value)
            {
                IsCheckedAll = false;
            }
            else
            {
                IsCheckedAll = true;
            }
            treeView.ItemsSource = ReturListParameters(_filterParameters);
        }
        #endregion

    }
}
