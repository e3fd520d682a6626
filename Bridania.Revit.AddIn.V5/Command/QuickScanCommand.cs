/*
 * After sign-in, sends the elements ElementHelper.GetQuickScanElements picks to the quick-scan
 * API. They go as a compressed BomQuickScanDto under the project Guid and App.QuickScanGuid. It
 * then opens a modeless page on the returned id. Unlike the schedule and assembly commands, it
 * runs no model scan first and asks for no name.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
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
public sealed class QuickScanCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var uiDocument = commandData.Application.ActiveUIDocument;
            var projectGuid = ParameterHelper.GetProjectGuid(uiDocument.Document);
            // The id returned by the API is needed for the details route, so the post must finish
            // before the window opens.
            var quickScanId = AddQuickScan(uiDocument, projectGuid);

            ShowQuickScanDetails(commandData.Application, projectGuid, quickScanId);

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }

    // Sends the selection, else the current view's elements, as this session's quick scan; returns its id.
    internal static int AddQuickScan(UIDocument uiDocument, Guid projectGuid)
    {
        var quickScanDto = new BomQuickScanDto
        {
            Guid = App.QuickScanGuid,
            BomElements = ElementHelper.GetQuickScanElements(uiDocument)
                .Select(e => new BomElementDto { UniqueId = e.UniqueId })
                .ToList()
        };

        // Blocks on the async post because Execute is synchronous. With no signed-in User, a null
        // token is passed.
        return RestService.For<IBomQuickScanApi>(Urls.ApiUrl)
            .AddAsync(User?.Token, Compression.Compress(quickScanDto), projectGuid)
            .GetAwaiter().GetResult();
    }

    private static void ShowQuickScanDetails(UIApplication uiApplication, Guid projectGuid, int quickScanId)
    {
        // Quick-scan id 17 opens QuickScanDetails/<guid>/17.
        var window = new BaseWindow(uiApplication, $"{Routes.QuickScanDetails}/{projectGuid}/{quickScanId}",
            WindowTitles.QuickScanDetails);
        window.Show();
    }
}
