/*
 * Serves a schedule placement window. It lists schedule view template names and existing schedules
 * as JSON, and creates a schedule from a view with a chosen template, optionally running a delete
 * first. These calls use the active document directly rather than through RevitTask.
 */
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ScheduleInSheetProxy(BaseWindow window, UIApplication uIApplication) : BaseProxy(window, uIApplication)
    {
        public string GetViewTemplatePartList()
        {
            // Only Schedule-type view templates are requested, and only their names are returned.
            var viewTypes = new List<ViewType> { ViewType.Schedule };
            var viewTemplates = FloorPlanHelper.GetViewTemplateList(uIApplication.ActiveUIDocument.Document, viewTypes);

            return JsonSerializer.Serialize(viewTemplates.Select(x => x.Name).ToList());
        }

        public string GetExistingSchedules()
        {
            return JsonSerializer.Serialize(ScheduleHelper.GetExistingSchedules(uIApplication.ActiveUIDocument.Document));
        }

        public bool CreateScheduleFromView(int viewId, string viewTemplateName, bool deleteExisting)
        {
            // When deleteExisting is set, DeleteExisting runs first with the same view id and
            // template name as the create call.
            if (deleteExisting)
            {
                ScheduleHelper.DeleteExisting(uIApplication.ActiveUIDocument.Document, viewId, viewTemplateName);
            }

            return ScheduleHelper.CreateScheduleFromView(uIApplication.ActiveUIDocument.Document, viewId, viewTemplateName);
        }
    }
}
