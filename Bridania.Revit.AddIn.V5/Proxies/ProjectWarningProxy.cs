/*
 * Handles the choices in a project warning window: open the project's BOM details page with the
 * user's token, start a first synchronization, or reset the project's stored guid and refresh the
 * menu. A synchronization sets the project details, scans, and shows either a completion dialog or
 * a retry dialog. Choosing retry repeats the whole step.
 */
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.AddIn.V5.Windows;
using Autodesk.Revit.UI;
using Bridania.Revit.Dto;
using Revit.Async;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class ProjectWarningProxy(BaseWindow window, UIApplication uIApplication) : BaseProxy(window, uIApplication)
    {
        public async Task RedirectToBomProjectDetailsPage()
        {
            await RevitTask.RunAsync(app =>
            {
                var projectGuid = ParameterHelper.GetProjectGuid(app.ActiveUIDocument.Document);

                // With no signed-in user, Common.User?.Token is null and interpolates as an empty
                // string, so the token query value is empty.
                CommonHelper.GoTo($"{Urls.BomUrl}/Details/{projectGuid}?token={Common.User?.Token}");
                window.Close();
            });
        }

        public async Task RedirectToFirstSynchronization()
        {
            await RevitTask.RunAsync(app =>
            {
                var projectGuid = ParameterHelper.GetProjectGuid(app.ActiveUIDocument.Document);
                // When the guid is Guid.Empty, nothing is scanned and no dialog appears.
                if (projectGuid != Guid.Empty)
                {
                    ScanTrigger(app, projectGuid);
                }
            });
        }

        public async Task ResetRFCProjectGuid()
        {
            await RevitTask.RunAsync(app =>
            {
                var document = app.ActiveUIDocument.Document;
                ParameterHelper.ResetRFCProjectGuid(document);
                // The menu is rebuilt with true for this document after the reset.
                App.UpdateMenu(true, document);
            });
        }

        public override void CloseWindow()
        {
            window?.Close();
        }

        /// <summary>
        /// Calls itself once for each retry the user picks. Every retry repeats SetProjectDetails
        /// as well as the scan, nesting deeper until a scan succeeds or the user declines.
        /// </summary>
        private static void ScanTrigger(UIApplication app, Guid projectGuid, BomProjectDto? bomProject = null)
        {
            SyncHelper.SetProjectDetails(app.ActiveUIDocument.Document, projectGuid, bomProject);

            if (SyncHelper.Scan(app.ActiveUIDocument.Document, projectGuid) == Result.Succeeded)
            {
                // The success dialog gets a null application, while the retry dialog below is
                // given app.
                var window = new BaseWindow(null, Routes.FirstSynchronizationCompleted, WindowTitles.SynchronizeModel, WindowSizes.SynchronizeModel);
                window.ShowDialog();

                // The last argument passes whether the current selection is non-empty.
                App.UpdateMenu(true, app.ActiveUIDocument.Document, app.ActiveUIDocument.Selection.GetElementIds().Count > 0);
            }
            else
            {
                var window = new BaseWindow(app, Routes.RetrySynchronization, WindowTitles.SynchronizeModel, WindowSizes.SynchronizeModel);
                window.ShowDialog();

                // IsRetryTheSynchronize is read after the modal dialog has closed.
                if (window.IsRetryTheSynchronize)
                {
                    ScanTrigger(app, projectGuid, bomProject);
                }
            }
        }
    }
}
