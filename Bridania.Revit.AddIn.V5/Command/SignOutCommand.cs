/*
 * Implements IExternalCommand directly instead of BaseCommand. It clears the current user with
 * SetUser(null), calls App.UpdateMenu(false), and reports exceptions to telemetry before
 * rethrowing them.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.ReadOnly)]
public sealed class SignOutCommand : IExternalCommand
{
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        try
        {
            Models.Common.SetUser(null);
            App.UpdateMenu(false);
            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }
}
