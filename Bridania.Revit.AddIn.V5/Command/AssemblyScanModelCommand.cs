/*
 * Runs ScanModelCommand's scan first. When the scan succeeds, opens a modeless assembly-details
 * page for the project and posts the chosen elements' unique ids to it as a JSON array.
 * GetAssemblyElements decides which elements go in; here that is the whole model, and subclasses
 * override it. Any scan result other than Succeeded is returned unchanged and no window opens.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public class AssemblyScanModelCommand : ScanModelCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var scanResult = base.Execute(commandData);

            // A cancelled or failed scan ends the command with that same result.
            if (scanResult != Result.Succeeded)
            {
                return scanResult;
            }

            var uiDocument = commandData.Application.ActiveUIDocument;
            var projectGuid = ParameterHelper.GetProjectGuid(uiDocument.Document);

            ShowAssemblyDetails(commandData.Application, projectGuid, GetElementUniqueIdsJson(uiDocument));

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }

    /// <summary>
    /// Hook for the element set. This class uses every element ElementHelper.GetAll returns for the
    /// document.
    /// </summary>
    protected virtual IList<Element> GetAssemblyElements(UIDocument uiDocument)
    {
        return ElementHelper.GetAll(uiDocument.Document);
    }

    // The unique ids of the elements the prefab overview shows, as posted to the page.
    internal string GetElementUniqueIdsJson(UIDocument uiDocument)
    {
        // Two elements give ["id1","id2"]; no elements give [].
        return JsonSerializer.Serialize(GetAssemblyElements(uiDocument).Select(e => e.UniqueId));
    }

    private static void ShowAssemblyDetails(UIApplication uiApplication, Guid projectGuid, string elementUniqueIds)
    {
        var window = new BaseWindow(uiApplication, $"{Routes.AssemblyDetails}/{projectGuid}",
            WindowTitles.AssemblyDetails, default, elementUniqueIds);
        // Show, not ShowDialog: Execute returns while the page stays open, and the window takes
        // the ids as its last argument.
        window.Show();
    }
}
