/*
 * Opens a modal UniqueIdSearchWindow for the current application and returns Succeeded once it
 * closes. Exceptions are reported to telemetry and rethrown.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public sealed class UniqueIdSearchCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var window = new UniqueIdSearchWindow(commandData.Application);
            window.ShowDialog();
            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }
}
