/*
 * Gives the COM-visible window a command that turns selected Revit groups into assemblies. It then
 * rescans the project, builds schedules and removes the converted groups. The work runs as four
 * Revit tasks in a fixed order, and the first task passes its results and converted ids to later
 * tasks through captured local variables. The returned JSON holds the conversion results plus one
 * entry for each group whose name conflicts.
 */
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.Dto;
using Revit.Async;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text.Json;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Utility;

namespace Bridania.Revit.AddIn.V5.Proxies
{
    [ExcludeFromCodeCoverage]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class GroupToAssemblyProxy(BaseWindow window, UIApplication uIApplication) : BaseProxy(window, uIApplication)
    {
        public async Task<string> ConvertGroupToAssemblyAndSchedule(string selectedUniqueIds, string categoryIdByGroupSerialized)
        {
            var results = new List<GroupToAssemblyResult>();
            var convertedGroupUniqueIds = new List<string>();
            // Both arguments are JSON: a list of group unique ids and a string-keyed map of
            // category ids.
            var uniqueIds = JsonSerializer.Deserialize<List<string>>(selectedUniqueIds);
            var categoryIdByGroup = JsonSerializer.Deserialize<Dictionary<string, int>>(categoryIdByGroupSerialized);

            await RevitTask.RunAsync(app =>
            {
                var document = app.ActiveUIDocument.Document;
                var groups = GroupHelper.GetByUniqueIds(document, uniqueIds);
                var assemblyNames = AssemblyHelper.GetAllAssemblyTypes(document)
                    .Select(x => x.Name)
                    .ToHashSet();
                // Groups whose name equals an existing assembly type name are not converted; each
                // gets a GroupNameConflictWithAssemblyName result instead.
                var groupsWithConflictName = groups.Where(x => assemblyNames.Contains(x.Name)).ToList();

                results = GroupHelper.ConvertToAssembly(document, groups.Except(groupsWithConflictName).ToList(), categoryIdByGroup);
                if (groupsWithConflictName.Any())
                {
                    results.AddRange(groupsWithConflictName.Select(x => new GroupToAssemblyResult()
                    {
                        ResultStatus = new()
                        {
                            Status = ResultStatusFlag.GroupNameConflictWithAssemblyName
                        },
                        GroupName = x.Name
                    }));
                }

                // Groups are matched to results by name, not id: a group is left out of the delete
                // list when any result carries its name. Example: groups A and B with a result
                // only for B give [A's id].
                convertedGroupUniqueIds = groups.Where(x => !results.Exists(r => x.Name == r.GroupName)).Select(x => x.UniqueId).ToList();
            });

            await RevitTask.RunAsync(app =>
            {
                var projectGuid = ParameterHelper.GetProjectGuid(app.ActiveUIDocument.Document);

                // Scan gets the flags true, false, true; its return value leaves the task but is
                // not used.
                return SyncHelper.Scan(app.ActiveUIDocument.Document, projectGuid, true, false, true);
            });

            await RevitTask.RunAsync(app =>
            {
                // Schedules are built for every originally selected id, including groups skipped
                // for name conflicts.
                GroupHelper.ConvertToSchedule(app.ActiveUIDocument.Document, uniqueIds);
            });

            //Ungroup group and delete it
            await RevitTask.RunAsync(app =>
            {
                // Ungrouping and deletion come last, after scanning and schedule creation have
                // used the groups.
                if (convertedGroupUniqueIds.Any())
                {
                    GroupHelper.UngroupAndDelete(app.ActiveUIDocument.Document, convertedGroupUniqueIds);
                }
            });

            return JsonSerializer.Serialize(results);
        }
    }
}
