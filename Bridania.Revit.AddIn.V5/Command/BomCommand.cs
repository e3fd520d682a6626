/*
 * After sign-in, opens the project's details page in the BOM office through CommonHelper.GoTo. The
 * transaction is ReadOnly because the model is not changed.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using static Bridania.Revit.AddIn.V5.Models.Common;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.ReadOnly)]
public sealed class BomCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            // The URL needs the project Guid. With no signed-in User the interpolated token is
            // empty, giving ...?token= at the end.
            var projectGuid = ParameterHelper.GetProjectGuid(commandData.Application.ActiveUIDocument.Document);

            // The project's page in the BOM office web app, as ProjectWarningProxy opens it.
            CommonHelper.GoTo($"{Urls.BomUrl}/Details/{projectGuid}?token={User?.Token}");

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }
}
