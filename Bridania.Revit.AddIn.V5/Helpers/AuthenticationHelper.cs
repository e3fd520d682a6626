using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.AddIn.V5.Windows;
using Bridania.Revit.Api.Integration;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class AuthenticationHelper
{
    /// <summary>
    /// True when a signed-in user is stored. With signInIfNeeded (before a command) the token is checked
    /// against the API, and when there is no user or the token is refused the SignIn or RefreshAccessToken
    /// page is shown; its page stores the user (BaseProxy.SaveUserData). Without it (start-up, every view
    /// activation) only the stored user is looked at: no API call.
    /// </summary>
    internal static bool IsAuthenticated(bool signInIfNeeded, UIApplication? uIApplication)
    {
        if (!signInIfNeeded)
        {
            // No API call here, so a stored token that has expired still counts as signed in.
            return !string.IsNullOrEmpty(Common.User?.Token);
        }

        if (IsTokenValid())
        {
            return true;
        }

        if (Common.User is null)
        {
            ShowWindow(uIApplication, Routes.SignIn, WindowTitles.SignIn);
        }
        else
        {
            ShowWindow(uIApplication, Routes.RefreshAccessToken, WindowTitles.RefreshAccessToken);
        }

        // Checked against the API again after the dialog closes, because the dialog may be closed
        // without signing in.
        var authenticated = IsTokenValid();
        // The menu is refreshed to match the outcome, whether signed in or not.
        App.UpdateMenu(authenticated, uIApplication?.ActiveUIDocument?.Document);

        return authenticated;
    }

    private static bool IsTokenValid()
    {
        if (string.IsNullOrEmpty(Common.User?.Token))
        {
            return false;
        }

        var response = RestService.For<IAccountApi>(Urls.ApiUrl).GetAsync(Common.User.Token).GetAwaiter().GetResult();
        // Any non-success status counts as invalid, not just an unauthorised one.
        return response.IsSuccessStatusCode;
    }

    private static void ShowWindow(UIApplication? uIApplication, string route, string title)
    {
        var window = new BaseWindow(uIApplication, route, title, WindowSizes.Small);
        window.ShowDialog();
    }
}
