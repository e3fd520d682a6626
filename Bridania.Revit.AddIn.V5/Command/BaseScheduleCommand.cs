/*
 * Base for the schedule commands. After ScanModelCommand's scan succeeds, it asks for a schedule
 * name in a modal page. It then posts the elements chosen by the subclass's GetScheduleElements to
 * the BOM schedule API as a compressed BomScheduleDto, and opens a modeless details page on the
 * returned id. A failed scan returns its own result; an unconfirmed or empty name cancels before
 * anything is sent.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Utility;
using static Bridania.Revit.AddIn.V5.Models.Common;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public abstract class BaseScheduleCommand : ScanModelCommand
{
    /// <summary>
    /// Subclasses choose the schedule's elements. Only their unique ids are sent, one BomElementDto
    /// each.
    /// </summary>
    protected abstract IList<Element> GetScheduleElements(UIDocument uiDocument);

    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var scanResult = base.Execute(commandData);

            if (scanResult != Result.Succeeded)
            {
                return scanResult;
            }

            var scheduleName = AskScheduleName(commandData.Application);

            // Null when the dialog was not confirmed, empty when no name was entered. Both cancel
            // before the API call.
            if (string.IsNullOrEmpty(scheduleName))
            {
                return Result.Cancelled;
            }

            var uiDocument = commandData.Application.ActiveUIDocument;
            var projectGuid = ParameterHelper.GetProjectGuid(uiDocument.Document);
            var scheduleId = AddSchedule(uiDocument, projectGuid, scheduleName);

            ShowScheduleDetails(commandData.Application, projectGuid, scheduleId);

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }

    // Saves the schedule of this command's elements in the BOM office; returns its id.
    internal int AddSchedule(UIDocument uiDocument, Guid projectGuid, string scheduleName)
    {
        var bomSchedule = new BomScheduleDto
        {
            Description = scheduleName,
            BomElements = GetScheduleElements(uiDocument)
                .Select(e => new BomElementDto { UniqueId = e.UniqueId })
                .ToList()
        };

        // Blocks on the async call because Execute is synchronous and needs the id for the details
        // route. With no signed-in User, a null token is passed.
        return RestService.For<IBomScheduleApi>(Urls.ApiUrl)
            .AddAsync(User?.Token, projectGuid, Compression.Compress(bomSchedule))
            .GetAwaiter().GetResult();
    }

    private static string? AskScheduleName(UIApplication uiApplication)
    {
        var window = new BaseWindow(uiApplication, Routes.CreateSchedule, WindowTitles.CreateSchedule,
            WindowSizes.Medium);

        // The page hands the name back through the window's Tag. A Tag that is not a string gives
        // null, which cancels.
        return window.ShowDialog() == true ? window.Tag as string : null;
    }

    private static void ShowScheduleDetails(UIApplication uiApplication, Guid projectGuid, int scheduleId)
    {
        // Schedule id 42 opens ScheduleDetails/<guid>/42.
        var window = new BaseWindow(uiApplication, $"{Routes.ScheduleDetails}/{projectGuid}/{scheduleId}",
            WindowTitles.ScheduleDetails);
        window.Show();
    }
}
