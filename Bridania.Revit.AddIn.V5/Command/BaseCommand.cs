using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;

namespace Bridania.Revit.AddIn.V5.Commands;

/// <summary>
/// A command that needs a signed-in user: signs the user in first (SignIn or RefreshAccessToken page) and is
/// cancelled when that does not succeed.
/// </summary>
[ExcludeFromCodeCoverage]
public abstract class BaseCommand : IExternalCommand
{
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        try
        {
            // Passing true lets the helper run an interactive sign-in. The derived Execute only
            // runs when it reports success.
            if (!AuthenticationHelper.IsAuthenticated(true, commandData.Application))
            {
                return Result.Cancelled;
            }
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }

        // Outside the try: derived commands log their own exceptions, so these are not tracked
        // twice.
        return Execute(commandData);
    }

    protected abstract Result Execute(ExternalCommandData commandData);
}
