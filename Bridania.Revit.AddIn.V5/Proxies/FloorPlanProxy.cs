/*
 * Creates floor plans for a level from a JSON list of view-template ids. When the helper reports
 * success, it closes the dialog and confirms with a message box.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FloorPlanProxy : BaseProxy
    {
        public FloorPlanProxy(BaseWindow window, UIApplication uIApplication)
            : base(window, uIApplication) { }

        public void CreateFloorPlan(int levelId, string viewTemplateIds)
        {
            // For example, "[12,34]" becomes a list of two template ids.
            var viewTemplateIdList = JsonSerializer.Deserialize<List<int>>(viewTemplateIds);

            var result = FloorPlanHelper.CreateFloorPlan(uIApplication, levelId, viewTemplateIdList);

            // On any other status, the window stays open and no message is shown.
            if (result.Status == ResultStatusFlag.Success)
            {
                // The dialog result is set before the modal message box appears.
                CloseWindow();
                MessageBox.Show("Floorplans created successfully!", "Success");
            }
        }
    }
}
