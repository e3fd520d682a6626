using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.DB;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.AddIn.V5.Helpers;

[ExcludeFromCodeCoverage]
internal static class ScheduleHelper
{
    /// <summary>
    /// The views placed on the active sheet (none when the active view is no sheet).
    /// </summary>
    internal static List<ViewTemplateDto> GetViewsFromActiveSheet(Document doc, View activeView) =>
        activeView is ViewSheet sheet
            ? [.. sheet.GetAllPlacedViews().Select(doc.GetElement).OfType<View>()
                .Select(v => new ViewTemplateDto { Id = (int)v.Id.Value, Name = v.Name, ViewType = v.ViewType.ToString() })
                .OrderBy(v => v.Name)]
            : [];

    /// <summary>
    /// Templates are excluded, so only real schedules are listed.
    /// </summary>
    internal static List<string> GetExistingSchedules(Document doc) => GetSchedules(doc).Select(x => x.Name).ToList();

    private static IEnumerable<View> GetSchedules(Document doc) =>
        new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>()
            .Where(x => !x.IsTemplate && x.ViewType == ViewType.Schedule);

    // The schedule of a view is named after the view and its schedule template.
    private static string GetScheduleName(Document doc, int viewId, string viewTemplateName) =>
        $"{doc.GetElement(new ElementId((long)viewId)).Name} - {viewTemplateName}";

    /// <summary>
    /// Removes every schedule with the name CreateScheduleFromView would give. Revit view names are
    /// unique, so a leftover schedule with that name would make the rename there fail. When there
    /// is no match, no transaction is opened.
    /// </summary>
    internal static void DeleteExisting(Document doc, int viewId, string viewTemplateName)
    {
        var scheduleName = GetScheduleName(doc, viewId, viewTemplateName);
        var scheduleIds = GetSchedules(doc).Where(x => x.Name == scheduleName).Select(x => x.Id).ToList();
        if (scheduleIds.Count > 0)
        {
            doc.ExecuteWithinTransaction("Delete Schedule", () => doc.Delete(scheduleIds));
        }
    }

    /// <summary>
    /// Makes a schedule of the view's elements with the schedule template and places it on the active sheet.
    /// The view's elements get the schedule's name in RFC_Schedule_Name (and the date in RFC_Schedule_Date), the
    /// schedule filters on it; the template gives the fields, sorting and formatting but leaves the filter to the schedule.
    /// </summary>
    internal static bool CreateScheduleFromView(Document doc, int viewId, string viewTemplateName)
    {
        try
        {
            var scheduleName = GetScheduleName(doc, viewId, viewTemplateName);
            // First throws when no schedule template has this name. The catch below then logs it
            // and returns false.
            var templateId = FloorPlanHelper.GetViewTemplateList(doc, [ViewType.Schedule]).First(x => x.Name == viewTemplateName).Id;
            var template = (View)doc.GetElement(new ElementId((long)templateId));
            // This is checked before any change, so a non-sheet view leaves the model untouched.
            if (doc.ActiveView is not ViewSheet sheet)
            {
                return false;
            }

            // Only Insert Product Data and Prefab create the RFC schedule parameters: a synchronized model may lack them.
            if (SharedParameterElement.Lookup(doc, new Guid(Parameters.RFC_Schedule_Name.Guid)) is null)
            {
                ParameterHelper.CreateIfNotExist(doc, Parameters.RFC_Schedule_Name, CommonParameterType.Text);
                ParameterHelper.CreateIfNotExist(doc, Parameters.RFC_Schedule_Date, CommonParameterType.Text);
            }

            // Looked up again because the parameter may only just have been created above.
            var scheduleNameParameter = SharedParameterElement.Lookup(doc, new Guid(Parameters.RFC_Schedule_Name.Guid));

            // A collector scoped to the view, so only elements visible in the view get the
            // schedule name.
            var elements = new FilteredElementCollector(doc, new ElementId((long)viewId)).WhereElementIsNotElementType().ToList();
            doc.ExecuteWithinTransaction("Create Schedule", () =>
            {
                foreach (var element in elements)
                {
                    element.get_Parameter(new Guid(Parameters.RFC_Schedule_Name.Guid))?.Set(scheduleName);
                    // The date is the local date as day-month-year with dashes. Elements without
                    // these parameters are skipped by the null check.
                    element.get_Parameter(new Guid(Parameters.RFC_Schedule_Date.Guid))?.Set(DateTime.Now.ToString("dd-MM-yyyy"));
                }

                // An invalid category id gives a multi-category schedule, so elements of any
                // category can match the filter.
                var schedule = ViewSchedule.CreateSchedule(doc, ElementId.InvalidElementId);
                schedule.Name = scheduleName;
                var field = schedule.Definition.AddField(ScheduleFieldType.Instance, scheduleNameParameter.Id);
                // The field exists only to carry the filter and stays hidden.
                field.IsHidden = true;
                schedule.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.Equal, scheduleName));

                // The template's filter parameter is made non-controlled. Otherwise applying the
                // template would replace the name filter added above. This edits the template
                // itself, so every schedule using it is affected. It must happen before
                // ViewTemplateId is set.
                var filterParameterIds = template.Parameters.Cast<Parameter>()
                    .Where(x => x.Definition.Name == Constants.ViewTemplates.FilterParameter).Select(x => x.Id);
                template.SetNonControlledTemplateParameterIds(
                    template.GetNonControlledTemplateParameterIds().Union(filterParameterIds).ToList());
                schedule.ViewTemplateId = template.Id;

                // Placed at the sheet origin. The user moves it afterwards.
                ScheduleSheetInstance.Create(doc, sheet.Id, schedule.Id, new XYZ(0, 0, 0));
            });

            return true;
        }
        catch (Exception e)
        {
            // Any failure, including a missing template, is logged and reported as false.
            TelemetryHandler.TelemetryClient.TrackException(e);
            return false;
        }
    }
}
