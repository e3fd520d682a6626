/*
 * Collects model elements from a Revit document, from its active view or from the user's current
 * selection, and selects or reveals elements given their unique ids. Every collection goes through
 * Get, which applies the filter built by GetLogicalOrFilter and keeps only elements in model
 * categories, outside the detail-items category, that are not hidden in the active view.
 * GetSelected widens the raw selection in several ways: groups are replaced by their members, and
 * insulation hosted by a selected element is added. Elements whose group or assembly is selected
 * are also added, and family sub-components are followed recursively. All of these are limited to
 * elements visible in the active view. SelectAndShow turns unique ids into element ids and then
 * sets the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Bridania.Revit.Dto;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Bridania.Revit.AddIn.V5.Helpers;

/// <summary>
/// Provides helper methods for retrieving and selecting Revit elements within the BridaniaRevit AddIn.
/// </summary>
/// <remarks>This class contains methods for retrieving the model elements of the document, of the active view or of the current selection, and for selecting elements by their unique IDs.</remarks>
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static partial class ElementHelper
{
    /// <summary>
    /// Although the collector covers the whole document, Get still drops anything hidden in the
    /// active view, so the result depends on which view is open.
    /// </summary>
    internal static List<Element> GetAll(Document document)
    {
        var logicalOrFilter = GetLogicalOrFilter();
        var collector = new FilteredElementCollector(document);
        return Get(document, logicalOrFilter, collector).ToList();
    }
    
    internal static List<Element> GetOnView(Document document)
    {
        var logicalOrFilter = GetLogicalOrFilter();

        var collector = new FilteredElementCollector(document, document.ActiveView.Id);
        return Get(document, logicalOrFilter, collector).ToList();
    }

    /// <summary>
    /// The result is always a subset of GetOnView, so a selected element that is hidden or outside
    /// the filter is dropped.
    /// </summary>
    internal static List<Element> GetSelected(UIDocument uiDocument)
    {
        var selectedIds = GetSelectedIds(uiDocument).ToHashSet();
        var elementsInActiveView = GetOnView(uiDocument.Document);
        var insulationElementIds = GetSelectedInsulationElementIds(elementsInActiveView, selectedIds);

        var selectedElements = elementsInActiveView.Where(e => selectedIds.Contains(e.Id) || insulationElementIds.Contains(e.Id)).ToList();

        // GetSelectedIds has already replaced a top-level group with its member ids, so this match
        // catches elements of nested groups (their GroupId is a member id) and elements of a
        // selected assembly instance.
        var sameGroupOrSubGroupElements = elementsInActiveView.Where(e => selectedIds.Contains(e.GroupId) || selectedIds.Contains(e.AssemblyInstanceId)).ToList();
        if (sameGroupOrSubGroupElements.Count > 0)
        {
            selectedElements.AddRange(sameGroupOrSubGroupElements);
        }

        // The same list is both the source and the accumulator; this works because the source is
        // fully read by ToHashSet before anything is appended.
        AddFamilyInstanceChildren(elementsInActiveView, selectedElements, selectedElements);
        // Distinct removes overlaps, such as an element that is selected directly and is also a
        // member of a selected assembly.
        return selectedElements.Distinct().ToList();
    }

    private static bool IsInsulationType(Element element)
    {
        if (element?.Category == null) { return false; }

        // A built-in category's id holds its enum value, so the cast allows a direct comparison;
        // any other category id simply matches neither value.
        var categoryBuiltInType = (BuiltInCategory)element.Category.Id.Value;
        return categoryBuiltInType == BuiltInCategory.OST_PipeInsulations || categoryBuiltInType == BuiltInCategory.OST_DuctInsulations;
    }

    internal static bool ShouldIgnoreInsulationType(Document document, HashSet<string> typesToIgnore, Element element)
    {
        if (!IsInsulationType(element)) { return false; }

        var insulation = element as InsulationLiningBase;

        // Insulation with no host is never ignored.
        if (insulation.HostElementId == ElementId.InvalidElementId) { return false; }

        var hostElement = document.GetElement(insulation.HostElementId);
        var hostElementType = document.GetElement(hostElement.GetTypeId()) as ElementType;

        // Matches the host's type name using the set's own comparer.
        return typesToIgnore.Contains(hostElementType.Name);
    }
    
    private static HashSet<ElementId> GetSelectedInsulationElementIds(List<Element> elementsInActiveView, HashSet<ElementId> selectedIds)
    {
        var insulationElementIds = new HashSet<ElementId>();

        foreach (var insulationElement in elementsInActiveView.Where(IsInsulationType).ToList())
        {
            var insulation = insulationElement as InsulationLiningBase;
            if (selectedIds.Contains(insulation.HostElementId))
            {
                insulationElementIds.Add(insulationElement.Id);
            }
        }

        return insulationElementIds;
    }

    /// <summary>
    /// Each call descends only from the sub-components found at the previous level, and it stops
    /// when a level yields none that are visible in the view.
    /// </summary>
    private static void AddFamilyInstanceChildren(IEnumerable<Element> elementsInActiveView, List<Element> selectedElements, List<Element> elements)
    {
        var subElementIds = elements.Where(x => x is FamilyInstance).SelectMany(x => ((FamilyInstance)x).GetSubComponentIds()).ToHashSet();
        var subElements = elementsInActiveView.Where(e => subElementIds.Contains(e.Id)).ToList();

        if (subElements.Count > 0)
        {
            selectedElements.AddRange(subElements);
            AddFamilyInstanceChildren(elementsInActiveView, selectedElements, subElements);
        }
    }

    /// <summary>
    /// Only a directly selected group is expanded; members that are themselves groups stay as ids
    /// and are matched later through GroupId.
    /// </summary>
    private static List<ElementId> GetSelectedIds(UIDocument uiDocument)
    {
        var elementIds = new List<ElementId>();
        foreach (var elementId in uiDocument.Selection.GetElementIds())
        {
            var group = uiDocument.Document.GetElement(elementId) as Group;
            if (group is not null)
            {
                elementIds.AddRange(group.GetMemberIds());
                continue;
            }

            elementIds.Add(elementId);
        }

        return elementIds;
    }

    private static IEnumerable<Element> Get(Document document, LogicalOrFilter logicalOrFilter, FilteredElementCollector collector)
    {
        return collector
            .WherePasses(logicalOrFilter)
            .Where(e => e.Category != null
                        && e.Category.CategoryType == CategoryType.Model
                        && !e.IsHidden(document.ActiveView)
                        && e.Category.Name != Constants.FamilyCategories.DetailItems);
    }
    
    internal static void SelectByUniqueIds(UIDocument uiDocument, string[] uniqueIds)
    {
        SelectAndShow(uiDocument, uniqueIds, showElements: false);
    }

    internal static void SelectAndShowByUniqueIds(UIDocument uiDocument, string[] uniqueIds, bool isGroupSelection = false)
    {
        SelectAndShow(uiDocument, uniqueIds, showElements: true, isGroupSelection);
    }
    
    private static void SelectAndShow(UIDocument uiDocument, string[] uniqueIds, bool showElements, bool isGroupSelection = false)
    {
        List<ElementId> elementIds;
        if (isGroupSelection)
        {
            elementIds = GetElementIdsByInstanceUniqueIds(uiDocument, uniqueIds);
        }
        else
        {
            elementIds = GetIdsByUniqueIds(uiDocument, uniqueIds);
        }

        // When nothing resolves, the user is told and the current selection is left unchanged.
        if (elementIds.Count == 0)
        {
            MessageBox.Show("No element found!", "Information");
            return;
        }

        uiDocument.Selection.SetElementIds(elementIds);

        if (showElements)
        {
            uiDocument.ShowElements(elementIds);
        }
    }

    /// <summary>
    /// Assembly instances are looked up separately through AssemblyHelper, so they are found even
    /// if Get's filter leaves them out.
    /// </summary>
    private static List<ElementId> GetIdsByUniqueIds(UIDocument uiDocument, string[] uniqueIds)
    {
        var allElements = GetAll(uiDocument.Document);
        var allAssemblyInstances = AssemblyHelper.GetAllAssemblyInstances(uiDocument.Document);

        var uniqueIdsToSelect = uniqueIds.ToHashSet();

        var elementIds = allElements
            .Where(e => uniqueIdsToSelect.Contains(e.UniqueId))
            .Select(e => e.Id)
            .ToList();

        var assemblyInstanceIds = allAssemblyInstances
            .Where(e => uniqueIdsToSelect.Contains(e.UniqueId))
            .Select(e => e.Id);

        elementIds.AddRange(assemblyInstanceIds);

        return elementIds;
    }

    /// <summary>
    /// Runs one full scan of all non-type elements for each unique id, with no view or visibility
    /// filter; ids that match nothing are skipped silently.
    /// </summary>
    private static List<ElementId> GetElementIdsByInstanceUniqueIds(UIDocument uiDocument, string[] uniqueIds)
    {
        var elementIds = new List<ElementId>();
        
        foreach (var uniqueId in uniqueIds)
        {
            var element = new FilteredElementCollector(uiDocument.Document)
                .WhereElementIsNotElementType()
                .FirstOrDefault(e => e.UniqueId == uniqueId);

            if (element is not null)
            {
                elementIds.Add(element.Id);
            }
        }

        return elementIds;
    }
    
    public static IList<Element> GetQuickScanElements(UIDocument uiDocument)
    {
        // Any selection at all switches from the whole active view to the expanded selection.
        return uiDocument.Selection.GetElementIds().Any() ? GetSelected(uiDocument) : GetOnView(uiDocument.Document);
    }

    internal static string GetParentUniqueId(Element element)
    {
        // Returns null for non-family elements and for instances that have no parent component.
        return (element as FamilyInstance)?.SuperComponent?.UniqueId;
    }
}
