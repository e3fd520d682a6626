/*
 * Reads, converts, reports, ungroups and deletes Revit model groups for a BOM workflow. GetAll
 * turns the document's model groups into BomGroupDto entries, one per group name, with the groups
 * nested directly inside each one listed after it. ConvertToAssembly turns the innermost selected
 * groups into assembly instances and returns only the failures. ConvertToSchedule posts one
 * schedule per selected parent group to the BOM schedule API. UngroupAndDelete dissolves groups in
 * a transaction and then deletes the group types left with no instances; most paths read members
 * from the one element list given by ElementHelper.GetAll.
 */
using Autodesk.Revit.DB;
using static Bridania.Revit.AddIn.V5.Models.Common;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Bridania.Revit.AddIn.V5.Helpers
{
    [ExcludeFromCodeCoverage]
    internal static class GroupHelper
    {
        /// <summary>
        /// Ungroups the group that each element referenced by the BOM articles reports as its
        /// GroupId. Unique ids are deduplicated so a shared element is looked up once.
        /// </summary>
        internal static void Ungroup(
            Document doc,
            List<BomArticleDto> bomArticles)
        {
            var elementUniqueIds = bomArticles.SelectMany(x =>
                x.GetElementUniqueIds()).Distinct().ToList();
            var groupIds = new List<ElementId>();
            elementUniqueIds.ForEach(elementUniqueId =>
            {
                var elementGroupId = doc.GetElement(elementUniqueId).GroupId;
                // An element outside any group carries an invalid id whose value is not positive,
                // so only real group ids are kept.
                if (elementGroupId.Value > 0)
                {
                    groupIds.Add(elementGroupId);
                }
            });
            // Several elements usually share one group; deduplicating ensures each group is
            // ungrouped once.
            groupIds = groupIds.Distinct().ToList();
            // The list is of ElementId, so this resolves to the private overload that ungroups
            // inside a single transaction.
            Ungroup(
                doc,
                groupIds);
        }

        internal static List<BomGroupDto> GetAll(
            Document document)
        {
            var result = new List<BomGroupDto>();
            var collector = new FilteredElementCollector(document);
            var groups = collector.OfClass(typeof(Group))
                .OfCategory(BuiltInCategory.OST_IOSModelGroups).ToElements();
            var elements = ElementHelper.GetAll(document);
            foreach (var item in groups)
            {
                // The name check also sees nested entries added for earlier groups, so each group
                // name appears once in the result, and the first instance met supplies UniqueId.
                // Example: two placed instances of group type A give one entry with InstanceCount
                // 2 and both ids in InstanceUniqueIds.
                if (item is Group group && 
                    !result.Exists(x => x.Name == item.Name))
                {
                    var bomGroup = new BomGroupDto()
                    {
                        UniqueId = item.UniqueId,
                        InstanceUniqueIds = GetInstanceUniqueIds(group),
                        Name = item.Name,
                        InstanceCount = group.GroupType.Groups.Size,
                        Categories = GetCategories(group, elements)
                    };
                    result.Add(bomGroup);
                    // Nested entries come right after their parent and cover only the members one
                    // level down.
                    result.AddRange(GetNestedGroups(
                        document,
                        group,
                        elements));
                }
            }
            return result;
        }

        private static List<string> GetInstanceUniqueIds(Group group)
        {
            var result = new List<string>();
            // Walks every placed instance of this group's type, not just the instance passed in.
            foreach (var item in group.GroupType.Groups)
            {
                result.Add(((Group)item).UniqueId);
            }
            return result;
        }

        private static List<BomGroupDto> GetNestedGroups(
            Document document,
            Group group,
            List<Element> elements)
        {
            var childIds = group.GetMemberIds();
            var result = new List<BomGroupDto>();
            foreach (var childId in childIds)
            {
                var childGroup = document.GetElement(childId) as Group;
                if (childGroup != null)
                {
                    // Children are merged by name within this parent only. Example: three nested
                    // Door groups give one entry with InstanceCount 3, UniqueId of the first, and
                    // the other two ids in ChildInstanceUniqueIds.
                    var existingGroup = result.Find(x => x.Name == childGroup.Name);
                    if (existingGroup != null)
                    {
                        existingGroup.InstanceCount++;
                        existingGroup.ChildInstanceUniqueIds.Add(childGroup.UniqueId);
                    }
                    else
                    {
                        var bomGroup = new BomGroupDto()
                        {
                            UniqueId = childGroup.UniqueId,
                            Name = childGroup.Name,
                            InstanceCount = 1,
                            ParentUniqueId = group.UniqueId,
                            ChildInstanceUniqueIds = new List<string>(),
                            Categories = GetCategories(
                                childGroup,
                                elements),
                        };
                        result.Add(bomGroup);
                    }
                }
            }
            return result;
        }

        internal static List<GroupToAssemblyResult> ConvertToAssembly(
            Document document,
            IList<Group> groups,
            Dictionary<string, int> categoryIdByGroup)
        {
            // The element list is read once here and shared by every group, instead of once per
            // group.
            var elements = ElementHelper.GetAll(document);
            return ConvertChildToAssembly(
                    document,
                    groups,
                    elements,
                    categoryIdByGroup
                );
        }

        private static List<GroupToAssemblyResult> ConvertChildToAssembly(
            Document document,
            IList<Group> groups,
            IList<Element> elements,
            Dictionary<string, int> categoryIdByGroup)
        {
            var results = new List<GroupToAssemblyResult>();
            // A group is dropped when another listed group sits inside it, leaving the innermost
            // level of the selection. The survivors are bucketed by name so that the naming
            // counter restarts for each name.
            var childGroups = groups
                    .Where(x => !groups.Any(g => g.GroupId == x.Id))
                    .GroupBy(g => g.Name).ToList();
            foreach (var childGroupGroup in childGroups)
            {
                // Shared by all instances with the same name, so the first assembly gets the plain
                // name and later ones a numeric suffix.
                var mirrorGroupNames = new HashSet<string>();
                foreach (var childGroup in childGroupGroup)
                {
                    var groupMemberIds = childGroup.GetMemberIds().ToHashSet();
                    // Only direct members that appear in the document-wide element list go into
                    // the assembly.
                    var childGroupElements = elements.Where(x => groupMemberIds.Contains(x.Id)).ToList();
                    var categoryId = GetCategoryId(categoryIdByGroup,
                                                   childGroupGroup.Key,
                                                   childGroupElements);
                    var result = CreateAssembly(
                        document,
                        mirrorGroupNames,
                        childGroup.Name,
                        categoryId,
                        childGroupElements);
                    // CreateAssembly sets a status only in its failure branches, so the returned
                    // list holds only failures.
                    if (result.ResultStatus != null)
                    {
                        results.Add(result);
                    }
                }
            }
            return results;
        }

        private static ElementId GetCategoryId(
            Dictionary<string, int> categoryIdByGroup,
            string groupName, 
            List<Element> childGroupElements)
        {
            // A configured category for the group name overrides the default; the stored int is
            // widened to build the ElementId.
            if (categoryIdByGroup.TryGetValue(groupName, out int value))
            {
                return new ElementId((long)value);
            }
            // Without an override, the first member's category is used, so the group needs at
            // least one member in the element list.
            return childGroupElements[0].Category.Id;
        }

        private static GroupToAssemblyResult CreateAssembly(
            Document doc,
            HashSet<string> mirrorGroupNames,
            string groupName,
            ElementId categoryId,
            IEnumerable<Element> elements)
        {
            var result = new GroupToAssemblyResult();
            // Assemblies are re-read for every group, so those created for earlier groups in the
            // same run are seen.
            var assemblyInstances = AssemblyHelper.GetAllAssemblyInstances(doc);
            var elementsInAssembly = AssemblyHelper.GetElementsInAssembly(elements, assemblyInstances);
            var elementsNotInAssembly = elements.Where(e => !elementsInAssembly.Any(eai => eai.Id == e.Id));
            // When every member already belongs to an assembly, nothing is created and the
            // status-less result counts as success.
            if (elementsNotInAssembly.Any())
            {
                try
                {
                    var elementIds = elementsNotInAssembly.Select(e => e.Id).ToList();
                    if (AssemblyInstance.IsValidNamingCategory(doc, categoryId, elementIds))
                    {
                        AssemblyInstance assemblyInstance = null;
                        // Creation and renaming run in separate transactions. Renaming needs the
                        // created instance.
                        doc.ExecuteWithinTransaction("Create Assembly Instance", () =>
                        {
                            assemblyInstance = AssemblyInstance.Create(doc, elementIds, categoryId);
                        });
                        // Naming example for group Wall: the first assembly becomes Wall, the next
                        // Wall_1, then Wall_2, because the suffix is the set's size before adding.
                        // Renaming is skipped when the created instance already carries a name in
                        // the set.
                        if (!mirrorGroupNames.Contains(assemblyInstance?.AssemblyTypeName))
                        {
                            var assemblyTypeName = string.Empty;
                            if (mirrorGroupNames.Count == 0)
                            {
                                assemblyTypeName = groupName;
                            }
                            else
                            {
                                assemblyTypeName = $"{ groupName }_{ mirrorGroupNames.Count }";
                            }
                            mirrorGroupNames.Add(assemblyTypeName);
                            doc.ExecuteWithinTransaction("Set Assembly Name", () =>
                            {
                                assemblyInstance.AssemblyTypeName = assemblyTypeName;
                            });
                        }
                    }
                    else
                    {
                        // Reported, so that the group is not ungrouped and deleted for nothing.
                        result = new GroupToAssemblyResult() { ResultStatus = new ResultStatus() { Status = ResultStatusFlag.Error, Message = "No assembly can be made of the group's elements." }, GroupName = groupName };
                    }
                }
                catch (Exception e)
                {
                    // Any exception from validation, creation or renaming is turned into an error
                    // result carrying its message.
                    result = new GroupToAssemblyResult()
                    {
                        ResultStatus = new ResultStatus()
                        {
                            Status = ResultStatusFlag.Error,
                            Message = e.Message,
                        },
                        GroupName = groupName
                    };
                }
            }
            return result;
        }

        internal static void ConvertToSchedule(
            Document document,
            List<string> uniqueIds)
        {
            var groups = GetByUniqueIds(
                document,
                uniqueIds);
            // A hash set makes the per-parent membership filter below cheap to enumerate.
            var elements = ElementHelper.GetAll(document).ToHashSet();
            ConvertParentToSchedule(
                document,
                groups,
                elements);
        }

        internal static List<Group> GetByUniqueIds(
            Document document,
            List<string> uniqueIds)
        {
            // Unique ids that match no group are ignored. The list order follows the collector,
            // not the input.
            return new FilteredElementCollector(document)
                .OfClass(typeof(Group))
                .Cast<Group>()
                .Where(x => uniqueIds.Contains(x.UniqueId))
                .ToList();
        }

        private static void ConvertParentToSchedule(
            Document document,
            List<Group> groups,
            HashSet<Element> elements)
        {
            var projectGuid = ParameterHelper.GetProjectGuid(document);
            // Parent groups are those that directly contain another listed group. Groups without a
            // listed child produce no schedule.
            var parentGroups = groups.Where(x => groups.Exists(g => g.GroupId == x.Id));
            foreach (var parentGroup in parentGroups)
            {
                var parentGroupElementIds = parentGroup.GetMemberIds().ToHashSet();
                foreach (var childGroup in groups.Where(x => parentGroupElementIds.Contains(
                                                        x.Id)))
                {
                    // Each listed child group inside the parent is replaced by its own members, so
                    // the schedule lists elements rather than the child group element.
                    parentGroupElementIds.Remove(childGroup.Id);
                    parentGroupElementIds.UnionWith(childGroup.GetMemberIds());
                }
                var parentGroupElements = elements.Where(x => parentGroupElementIds.Contains(x.Id));
                var bomSchedule = new BomScheduleDto
                {
                    Description = parentGroup.Name,
                    BomElements = parentGroupElements
                        .Select(e => new BomElementDto { UniqueId = e.UniqueId })
                        .ToList()
                };
                // The compressed schedule is posted synchronously by blocking on the async call,
                // and the response is discarded. A failure surfaces as an exception from this
                // loop, so later parents are not posted.
                _ = RestService.For<IBomScheduleApi>(Urls.ApiUrl).AddAsync(
                    User.Token,
                    projectGuid,
                    Compression.Compress(bomSchedule)).GetAwaiter().GetResult();
            }
        }

        internal static void UngroupAndDelete(
            Document document,
            List<string> uniqueIds)
        {
            var groups = GetByUniqueIds(
                document,
                uniqueIds);
            // Group types are captured before ungrouping, since the group instances no longer
            // exist afterwards.
            var groupTypes = groups.Select(x => x.GroupType).ToList();
            Ungroup(document, groups);
            // Only types with no remaining instances are deleted, so types still placed elsewhere
            // are kept.
            var groupTypeIds = groupTypes.Where(x => x.Groups.Size == 0)
                                    .Select(y => y.Id).ToList();
            Delete(document, groupTypeIds);
        }

        private static void Ungroup(
            Document document,
            List<Group> groups)
        {
            // Groups that contain a listed group are ungrouped first, then the rest, all within
            // one transaction.
            var parentGroups = groups.Where(x => groups.Exists(g => g.GroupId == x.Id));
            var childGroups = groups.Where(x => !groups.Exists(g => g.GroupId == x.Id));
            document.ExecuteWithinTransaction("Ungroup Group", () =>
            {
                foreach (var parentGroup in parentGroups)
                {
                    parentGroup.UngroupMembers();
                }
                foreach (var childGroup in childGroups)
                {
                    childGroup.UngroupMembers();
                }
            });
        }

        private static void Ungroup(
            this Document doc,
            List<ElementId> groupIds)
        {
            // All ungrouping happens in this one transaction, which is committed once after the
            // loop.
            using var transaction = new Transaction(doc, "Ungroups The Groups");
            transaction.Start();
            groupIds.ForEach(groupId =>
            {
                // Ids that no longer resolve to a group are skipped.
                if (doc.GetElement(groupId) is Group group)
                {
                    group.UngroupMembers();
                }
            });
            transaction.Commit();
        }

        private static void Delete(
            this Document document,
            List<ElementId> groupTypeIds)
        {
            // An empty list skips opening a transaction.
            if (groupTypeIds.Count > 0)
            {
                document.ExecuteWithinTransaction("Delete Group", () =>
                {
                    document.Delete(groupTypeIds);
                });
            }
        }

        private static List<LabelNameValueDto> GetCategories(Group group, List<Element> elements)
        {
            var memberIds = group.GetMemberIds().ToHashSet();
            // Only members found in the element list count. Anonymous objects compare by value, so
            // Distinct collapses repeated id and name pairs into one category each.
            return elements.Where(x => memberIds.Contains(x.Id))
                        .Select(x => new { Id = (int)(x.Category.Id.Value), Name = x.Category.Name })
                        .Distinct()
                        .Select(x => new LabelNameValueDto { Id = x.Id, Name = x.Name })
                        .ToList();
        }
    }
}
