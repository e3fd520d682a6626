/*
 * Runs the ScanModelCommand synchronization through base.Execute. Only when that returns Succeeded
 * does it open a schedule-details window whose route ends with the document's project guid.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using System.Diagnostics.CodeAnalysis;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public sealed class ScheduleCommand : ScanModelCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var scanResult = base.Execute(commandData);

            if (scanResult != Result.Succeeded)
            {
                // Failed or Cancelled is passed back unchanged, so no window opens after an
                // unsuccessful synchronization.
                return scanResult;
            }

            var currentDocumentProjectGuid = ParameterHelper.GetProjectGuid(commandData.Application.ActiveUIDocument.Document);

            var window = new BaseWindow(commandData.Application,
                $"{Routes.ScheduleDetails}/{currentDocumentProjectGuid}", WindowTitles.ScheduleDetails);
            // Show is non-modal, so Execute returns Succeeded while the window stays open.
            window.Show();

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }
}
