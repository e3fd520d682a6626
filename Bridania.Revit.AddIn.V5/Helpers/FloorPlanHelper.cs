/*
 * Reads levels, view templates and plan views from a Revit document into DTOs sorted by name, and
 * creates floor plan views for one level. CreateFloorPlan looks up the level and the first floor
 * plan view family type. Then, inside one transaction, it creates one plan per template id, names
 * it and assigns that template. An exception inside the try rolls back every plan created so far,
 * shows a message box and returns an error status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class FloorPlanHelper
{
    /// <summary>
    /// Element ids are 64-bit values cast down to int for the DTO.
    /// </summary>
    internal static List<LevelDto> GetLevelList(Document document) => [.. new FilteredElementCollector(document)
        .OfClass(typeof(Level))
        .Cast<Level>()
        .Select(l => new LevelDto
        {
            Id = (int)l.Id.Value,
            Name = l.Name
        })
        .OrderBy(l => l.Name)];

    /// <summary>
    /// A template is kept only if its ViewType is in viewTypes, so an empty list yields no
    /// templates.
    /// </summary>
    internal static List<ViewTemplateDto> GetViewTemplateList(Document document, List<ViewType> viewTypes) => [.. new FilteredElementCollector(document)
        .OfClass(typeof(View))
        .Cast<View>()
        .Where(v => v.IsTemplate && viewTypes.Exists(vt => v.ViewType == vt))
        .Select(v => new ViewTemplateDto { Id = (int)v.Id.Value, Name = v.Name })
        .OrderBy(v => v.Name)];

    /// <summary>
    /// LevelId becomes -1 when the plan has no associated level (GenLevel is null).
    /// </summary>
    internal static List<ViewPlanDto> GetViewPlanList(Document document) => [.. new FilteredElementCollector(document)
        .OfClass(typeof(ViewPlan))
        .Cast<ViewPlan>()
        .Select(v => new ViewPlanDto
        {
            Id = (int)v.Id.Value,
            LevelId = (int?)v.GenLevel?.Id.Value ?? -1,
            ViewTemplateId = (int)v.ViewTemplateId.Value,
            Name = v.Name
        })
        .OrderBy(v => v.Name)];

    internal static ResultStatus CreateFloorPlan(UIApplication uiApplication, int levelId, List<int> viewTemplateIds)
    {
        Document document = uiApplication.ActiveUIDocument.Document;
        Level level = GetLevel(document, levelId);
        ViewFamilyType viewFamilyType = new FilteredElementCollector(document)
            .OfClass(typeof(ViewFamilyType))
            .Cast<ViewFamilyType>()
            .First(x => x.ViewFamily == ViewFamily.FloorPlan);

        using Transaction t = new(document, "Create floorplan");
        try
        {
            t.Start();
            foreach (int viewTemplateId in viewTemplateIds)
            {
                View viewTemplate = GetViewTemplate(document, viewTemplateId);
                ViewPlan viewPlan = ViewPlan.Create(document, viewFamilyType.Id, level.Id);
                // For level "Level 1" and a template whose first "Sub-Discipline" parameter reads
                // "Electrical", the plan is named "Level 1 - Electrical".
                viewPlan.Name = $"{level.Name} - {viewTemplate.GetParameters("Sub-Discipline")[0].AsValueString()}";
                viewPlan.ViewTemplateId = viewTemplate.Id;
            }
            t.Commit();

            return new ResultStatus
            {
                Status = ResultStatusFlag.Success
            };
        }
        catch (Exception ex)
        {
            t.RollBack();
            MessageBox.Show($"Please contact your system administator.{Environment.NewLine}{ex.Message}", "Exception");

            return new ResultStatus
            {
                Status = ResultStatusFlag.Error
            };
        }
    }

    /// <summary>
    /// SingleOrDefault returns null when no level has this id.
    /// </summary>
    private static Level GetLevel(Document document, int levelId) => new FilteredElementCollector(document)
        .OfClass(typeof(Level))
        .Cast<Level>()
        .SingleOrDefault(l => (int)l.Id.Value == levelId);

    /// <summary>
    /// Only template views match, so the id of an ordinary view gives null.
    /// </summary>
    private static View GetViewTemplate(Document document, int viewTemplateId) => new FilteredElementCollector(document)
        .OfClass(typeof(View))
        .Cast<View>()
        .SingleOrDefault(v => v.IsTemplate && v.Id.Value == viewTemplateId);
}
