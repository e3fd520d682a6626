/*
 * Reads semicolon-separated unique IDs typed by the user and selects the matching Revit elements.
 * Show keeps the window open for further searches, while OK selects and then closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;

namespace Bridania.Revit.AddIn.V5.Windows
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class UniqueIdSearchWindow : Window
    {
        private UIApplication uIApplication;

        public UniqueIdSearchWindow(UIApplication uIApplication)
        {
            this.uIApplication = uIApplication;
            InitializeComponent();
        }

        private void ShowButtonClick(object sender, RoutedEventArgs e)
        {
            // Only the whole text is trimmed, so "a; b" splits into "a" and " b", and the second
            // entry keeps its leading space.
            var uniqueIds = uniqueIdTextBox.Text.Trim().Split(';');
            ElementHelper.SelectAndShowByUniqueIds(uIApplication.ActiveUIDocument, uniqueIds, false);
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            var uniqueIds = uniqueIdTextBox.Text.Trim().Split(';');
            ElementHelper.SelectByUniqueIds(uIApplication.ActiveUIDocument, uniqueIds);
            Close();
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
