/*
 * Runs a model synchronization for the active document. It first checks pending changes through
 * DocumentHelper and notes whether this is a first synchronization, meaning the project guid
 * parameter is empty. It then resolves the project guid, confirms the project is active, sets the
 * project details and scans. On a successful scan it either shows a first-sync dialog or updates
 * the special article parameters, and then refreshes the menu. On a failed scan it offers a retry
 * dialog. Exceptions are sent to telemetry and rethrown.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using static Bridania.Revit.AddIn.V5.Models.Common;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public class ScanModelCommand : BaseCommand
{
    /// <summary>
    /// Instance state that persists across the recursive retries in Synchronize, so a retry still
    /// knows the first attempt was a first synchronization.
    /// </summary>
    private bool isFirstSync;

    protected override Result Execute(ExternalCommandData commandData) => Synchronize(commandData);

    // Retry repeats the synchronization only: a derived command's follow-up runs once, after its base.Execute.
    private Result Synchronize(ExternalCommandData commandData)
    {
        try
        {
            var doc = commandData.Application.ActiveUIDocument.Document;

            DocumentHelper.ValidateChanges(doc, UserSettingDto.HasAutoSaveEnabled);
            // The OR keeps the flag true once it is set, so a retry still counts as a first sync
            // even if the parameter has been filled in by then.
            isFirstSync = isFirstSync || string.IsNullOrEmpty(ParameterHelper.Get(doc, Parameters.RFC_Project_Guid.Guid));

            var projectGuid = ParameterHelper.GetProjectGuid(doc, commandData.Application);

            if (!ProjectHelper.IsProjectActive(projectGuid, true))
            {
                return Result.Failed;
            }

            if (!SyncHelper.SetProjectDetails(doc, projectGuid))
            {
                return Result.Failed;
            }

            var scanResult = SyncHelper.Scan(doc, projectGuid);

            if (scanResult == Result.Succeeded)
            {
                if (isFirstSync)
                {
                    // Cleared before the dialog opens, so a later successful run on this instance
                    // takes the else branch instead.
                    isFirstSync = false;

                    var window = new BaseWindow(null, Routes.FirstSynchronizationCompleted, WindowTitles.SynchronizeModel,
                        WindowSizes.SynchronizeModel);
                    window.ShowDialog();
                }
                else
                {
                    SyncHelper.UpdateParametersForSpecialArticleElements(doc, projectGuid);
                }

                App.UpdateMenu(true, doc, commandData.Application.ActiveUIDocument.Selection.GetElementIds().Any());

                return Result.Succeeded;
            }

            var retryWindow = new BaseWindow(commandData.Application, Routes.RetrySynchronization,
                WindowTitles.SynchronizeModel, WindowSizes.SynchronizeModel);
            retryWindow.ShowDialog();

            if (retryWindow.IsRetryTheSynchronize)
            {
                return Synchronize(commandData);
            }

            return Result.Failed;
        }
        catch (Exception exception)
        {
            // A bare throw rethrows the exception with its original stack trace after telemetry
            // has recorded it.
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }
}
