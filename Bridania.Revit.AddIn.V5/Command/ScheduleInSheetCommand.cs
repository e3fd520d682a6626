/*
 * Collects views from the active sheet through ScheduleHelper.GetViewsFromActiveSheet and
 * serializes them to JSON with System.Text.Json. It hands that JSON to a modal horizontal-sized
 * window on the schedule-in-sheet route and returns Succeeded after the window closes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public class ScheduleInSheetCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var activeDocument = commandData.Application.ActiveUIDocument.Document;
            var activeView = commandData.Application.ActiveUIDocument.ActiveView;
            var viewTemplates = ScheduleHelper.GetViewsFromActiveSheet(activeDocument, activeView);

            // Default serializer options are used, so the JSON property names match the declared
            // .NET property names.
            var viewTemplatesJson = JsonSerializer.Serialize(viewTemplates);
            var window = new BaseWindow(commandData.Application, Routes.ScheduleInSheet, WindowTitles.ScheduleInSheet,
                WindowSizes.Horizontal, viewTemplatesJson);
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
