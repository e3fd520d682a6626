/*
 * Finds the family instances in the active document whose RFC_BccId is an integer and groups them
 * by that id. A group is reloaded from the BCC when any of its instances has an RFC_BccKey that
 * differs from the content's current key, and the id and the new key are then written back. The
 * names of updated and failed families are shown in one information dialog. A failure in one group
 * is tracked and recorded without stopping the others.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Commands;

[ExcludeFromCodeCoverage]
[Transaction(TransactionMode.Manual)]
public sealed class CheckForBccUpdateCommand : BaseCommand
{
    protected override Result Execute(ExternalCommandData commandData)
    {
        try
        {
            var (updated, failed) = ReloadOutdatedFamilies(commandData.Application);

            TaskDialogHelper.ShowInformation("Check for BCC Update", GetMainInstruction(updated, failed),
                GetContent(updated, failed));

            return Result.Succeeded;
        }
        catch (Exception exception)
        {
            TelemetryHandler.TelemetryClient.TrackException(exception);
            throw;
        }
    }

    // Reloads every BCC family whose placed instances carry another RFC_BccKey than the BCC's current key,
    // then stores the new key on them. Families that are up to date are left alone.
    internal static (List<string> Updated, List<string> Failed) ReloadOutdatedFamilies(UIApplication uiApplication)
    {
        var document = uiApplication.ActiveUIDocument.Document;
        var updated = new List<string>();
        var failed = new List<string>();

        // Instances with an empty or non-integer RFC_BccId are skipped. Three instances with id 12
        // and one with id 7 give two groups.
        var instancesByBccId = new FilteredElementCollector(document)
            .OfClass(typeof(FamilyInstance))
            .Cast<FamilyInstance>()
            .Select(x => (Instance: x, BccId: ParameterHelper.GetParameterValueAsString(x, Parameters.RFC_BccId)))
            .Where(x => int.TryParse(x.BccId, out _))
            .GroupBy(x => int.Parse(x.BccId), x => x.Instance)
            .ToList();

        foreach (var instances in instancesByBccId)
        {
            // The name comes from the group's first instance; GroupBy makes no empty groups, so
            // First always finds one.
            var familyName = instances.First().Symbol.Family.Name;

            try
            {
                var bimContent = LoadFamilyHelper.GetBimContent(instances.Key);
                var bimContentKey = LoadFamilyHelper.GetBimContentKey(bimContent);

                // A group is skipped only when every instance already carries the current key. A
                // single outdated instance reloads the whole group.
                if (instances.All(x => ParameterHelper.GetParameterValueAsString(x, Parameters.RFC_BccKey) == bimContentKey))
                {
                    continue;
                }

                var result = LoadFamilyHelper.LoadModel(uiApplication, bimContent, false, out _);

                // The && makes SetBccParameter run only after a successful load. A failed load
                // keeps the old key, so the next check tries that family again.
                if (result.Status == ResultStatusFlag.Success
                    && ParameterHelper.SetBccParameter(document, instances.Select(x => x.UniqueId).ToList(), instances.Key, bimContentKey))
                {
                    updated.Add(familyName);
                }
                else
                {
                    // The exception message is preferred over the general message when the load
                    // result has one.
                    failed.Add($"{familyName}: {result.ExceptionMessage ?? result.Message}");
                }
            }
            catch (Exception exception)
            {
                // e.g. a content no longer in the BCC: reported, the other families are still checked
                TelemetryHandler.TelemetryClient.TrackException(exception);
                failed.Add($"{familyName}: {exception.Message}");
            }
        }

        return (updated, failed);
    }

    private static string GetMainInstruction(List<string> updated, List<string> failed)
    {
        // Two empty lists mean no group needed a reload. Two updated and one failed give "BCC
        // families updated: 2, not updated: 1."
        return updated.Count == 0 && failed.Count == 0
            ? "All BCC families are up to date."
            : $"BCC families updated: {updated.Count}, not updated: {failed.Count}.";
    }

    private static string GetContent(List<string> updated, List<string> failed)
    {
        // Updated entries come first, then failed ones, one per line.
        var lines = updated.Select(x => $"Updated: {x}").Concat(failed.Select(x => $"Not updated: {x}"));

        return string.Join(Environment.NewLine, lines);
    }
}
