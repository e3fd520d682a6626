/*
 * After sign-in, reads the active document's groups through GroupHelper.GetAll, serializes them to
 * JSON and opens the group-to-assembly page with that data. The window is shown with Show, so the
 * command returns while the page stays open.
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
public sealed class GroupToAssemblyCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var groups = GroupHelper.GetAll(commandData.Application.ActiveUIDocument.Document);

            ShowGroupToAssembly(commandData.Application, JsonSerializer.Serialize(groups));

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }

    private static void ShowGroupToAssembly(UIApplication uiApplication, string groupsJson)
    {
        // default leaves the window size to the value BaseWindow gives that parameter.
        var window = new BaseWindow(uiApplication, Routes.GroupToAssembly, WindowTitles.GroupToAssembly, default,
            groupsJson);
        window.Show();
    }
}
