/*
 * Opens the About page in a modal BaseWindow sized with WindowSizes.About. It implements
 * IExternalCommand directly, not BaseCommand, so no sign-in runs first.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.ReadOnly)]
public sealed class AboutCommand : IExternalCommand
{
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        try
        {
            var window = new BaseWindow(commandData.Application, Routes.About, WindowTitles.About, WindowSizes.About);
            window.ShowDialog();

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            // The exception is tracked and then rethrown, so Revit sees the command fail rather
            // than get Succeeded.
            throw;
        }
    }
}
