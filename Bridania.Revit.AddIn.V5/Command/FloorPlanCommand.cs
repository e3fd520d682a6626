/*
 * After sign-in, collects the active document's levels, floor-plan view templates and existing
 * view plans into a ViewPlanInfoDto. It serializes the DTO to JSON and hands it to a modal
 * floor-plan page. The page works from this snapshot, taken when the command runs.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public sealed class FloorPlanCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            // Read before the window opens, so anything created while the page is open is not in
            // its lists.
            var viewPlanInfo = GetViewPlanInfo(commandData.Application.ActiveUIDocument.Document);

            ShowFloorPlan(commandData.Application, JsonSerializer.Serialize(viewPlanInfo));

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }

    // The levels, the floor-plan view templates and the existing plans the page chooses from.
    internal static ViewPlanInfoDto GetViewPlanInfo(Document document)
    {
        // Only templates for ViewType.FloorPlan are requested, so the page is offered no other
        // view types' templates.
        return new ViewPlanInfoDto
        {
            Levels = FloorPlanHelper.GetLevelList(document),
            ViewTemplates = FloorPlanHelper.GetViewTemplateList(document, [ViewType.FloorPlan]),
            ViewPlans = FloorPlanHelper.GetViewPlanList(document)
        };
    }

    private static void ShowFloorPlan(UIApplication uiApplication, string viewPlanInfoJson)
    {
        var window = new BaseWindow(uiApplication, Routes.FloorPlan, WindowTitles.FloorPlan, WindowSizes.Vertical,
            viewPlanInfoJson);
        // Modal: Execute returns Succeeded only after the page is closed.
        window.ShowDialog();
    }
}
