/*
 * Loads tags and schedules for the selected element ids through LoadFamilyHelper and returns the
 * result as JSON. The window is hidden first when any ids are given.
 */
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Autodesk.Revit.UI;
using Bridania.Revit.Dto;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class TagAndScheduleProxy(BaseWindow window, UIApplication uIApplication) : BaseProxy(window, uIApplication)
    {
        public string LoadTagsAndAssemblies(string selectedItemsIds)
        {
            var ids = JsonSerializer.Deserialize<List<int>>(selectedItemsIds);

            // The window is hidden only when at least one id is given, and nothing here shows it
            // again.
            if (ids.Any())
            {
                window.Visibility = Visibility.Hidden;
            }

            return JsonSerializer.Serialize(LoadFamilyHelper.LoadTagAndSchedule(uIApplication, ids));
        }
    }
}
