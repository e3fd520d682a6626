using System.Diagnostics.CodeAnalysis;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class ProjectHelper
{
    /// <summary>
    /// True when the BOM office project is active. When it is not (closed, deleted, or not the user's) and
    /// showWarning is set, the ProjectWarning page lets the user open the project, link another one or reset the link.
    /// A refused token counts as not active, with no window: the commands send the user to the RefreshAccessToken page.
    /// </summary>
    internal static bool IsProjectActive(Guid projectGuid, bool showWarning)
    {
        // No linked project. The server is not asked and no warning is shown.
        if (projectGuid == Guid.Empty)
        {
            return false;
        }

        BomProjectStatus status;
        try
        {
            // The call blocks until the status arrives. A null user sends a null token. Only a
            // refused token is caught here; any other API error reaches the caller.
            status = RestService.For<IBomProjectApi>(Urls.ApiUrl).GetStatusAsync(Common.User?.Token, projectGuid).GetAwaiter().GetResult();
        }
        catch (Refit.ApiException e) when (e.StatusCode == System.Net.HttpStatusCode.Unauthorized)
        {
            return false;
        }

        // Success never shows a window. Otherwise the caller decides whether the user sees one.
        if (status != BomProjectStatus.Active && showWarning)
        {
            ShowProjectWarning(status);
        }

        return status == BomProjectStatus.Active;
    }

    private static void ShowProjectWarning(BomProjectStatus status)
    {
        var window = new BaseWindow(null, $"{Routes.ProjectWarning}/{status}", WindowTitles.SynchronizeModel, WindowSizes.ProjectWarning);
        window.ShowDialog();
    }
}
