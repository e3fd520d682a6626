/*
 * Keeps one window in a field and creates a new one only when there is none or the last one was
 * closed. It shows the window modally. If the window is only hidden when ShowDialog returns,
 * Execute calls itself to show the same window again.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public sealed class TagAndScheduleCommand : BaseCommand
{
    private BaseWindow window;

    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            if (window == null || window.IsClosed)
            {
                window = new BaseWindow(commandData.Application, Routes.TagAndSchedule, WindowTitles.TagAndSchedule);
            }

            window.ShowDialog();
            if (window.Visibility == System.Windows.Visibility.Hidden)
            {
                // The recursive call's result is not used, and each hide-and-return cycle adds one
                // more nested Execute call.
                Execute(commandData);
            }
            
            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }
}
