// Stand-in for Autodesk Revit API (not Revit): in-memory schedules, for running the add-in without Revit.
// Declared for the project's ScheduleHelper and AssemblyHelper, as in Revit: ViewSchedule.CreateSchedule
// (named "<category> Schedule", or "Multi-Category Schedule" for InvalidElementId, numbered " 2", " 3", ... when taken) and
// .Definition, ScheduleDefinition.AddField(ScheduleFieldType, parameterId)/AddFilter, ScheduleField.FieldId/IsHidden,
// ScheduleFieldId, ScheduleFilter(fieldId, ScheduleFilterType, string), ScheduleFieldType.Instance, ScheduleFilterType.Equal
// (enum values numbered from 0), ScheduleSheetInstance.Create (owned by the sheet; a schedule may be on several sheets).
// What a schedule lists - read, as in Revit, with new FilteredElementCollector(document, scheduleId): the non-type model
// elements (see Collector.cs) of its category (for a multi-category schedule: of any model category), for an assembly's
// part list only the assembly's members, that pass all its filters. An Equal filter passes when the element has the
// field's parameter (by id, or by GUID for a shared parameter) and its text (AsString, or AsValueString for numbers)
// equals the filter's value. A view template applied to a schedule does not change what it lists here.
namespace Autodesk.Revit.DB
{
    public enum ScheduleFieldType { Instance }

    public enum ScheduleFilterType { Equal }

    public class ViewSchedule : View
    {
        internal readonly ElementId categoryId;

        internal ViewSchedule(ElementId categoryId) : base(ViewType.Schedule)
        {
            this.categoryId = categoryId;
            Definition = new ScheduleDefinition(this);
        }

        public ScheduleDefinition Definition { get; }

        public static ViewSchedule CreateSchedule(Document document, ElementId categoryId)
        {
            var baseName = categoryId == ElementId.InvalidElementId
                ? "Multi-Category Schedule"
                : document.Settings.Categories.get_Item((BuiltInCategory)categoryId.Value).Name + " Schedule";
            var name = baseName;
            for (var n = 2; document.Elements.OfType<ViewSchedule>().Any(v => v.Name == name); n++) { name = $"{baseName} {n}"; }
            return document.Create(new ViewSchedule(categoryId) { name = name });
        }

        internal bool Lists(Element element) =>
            element is not ElementType && element.category != null && FilteredElementCollector.IsModelContent(element)
            && (categoryId == ElementId.InvalidElementId ? element.category.CategoryType == CategoryType.Model : element.category.Id == categoryId)
            && (associatedAssemblyInstanceId == ElementId.InvalidElementId || element.assemblyInstanceId == associatedAssemblyInstanceId)
            && Definition.filters.All(f => f.Passes(element, Definition.fields.First(x => x.FieldId.Equals(f.FieldId))));
    }

    public class ScheduleDefinition : APIObject
    {
        private readonly ViewSchedule schedule;
        internal readonly List<ScheduleField> fields = new();
        internal readonly List<ScheduleFilter> filters = new();
        private int nextFieldId;

        internal ScheduleDefinition(ViewSchedule schedule) => this.schedule = schedule;

        /// <summary>
        /// fieldType is ignored, and any parameter id is taken without a check; Revit throws
        /// ArgumentException when the field cannot be added to the schedule.
        /// </summary>
        public ScheduleField AddField(ScheduleFieldType fieldType, ElementId parameterId)
        {
            var field = new ScheduleField(schedule, new ScheduleFieldId(nextFieldId++), parameterId);
            schedule.Change(() => fields.Add(field), () => fields.Remove(field));
            return field;
        }

        public void AddFilter(ScheduleFilter filter)
        {
            if (!fields.Any(f => f.FieldId.Equals(filter.FieldId))) { throw new ArgumentException("The filter's field is not in the schedule.", nameof(filter)); }
            schedule.Change(() => filters.Add(filter), () => filters.Remove(filter));
        }
    }

    public class ScheduleFieldId
    {
        internal ScheduleFieldId(int value) => Value = value;
        internal int Value { get; }
        public override bool Equals(object obj) => obj is ScheduleFieldId other && other.Value == Value;
        public override int GetHashCode() => Value;
    }

    public class ScheduleField : APIObject
    {
        private readonly ViewSchedule schedule;
        private bool isHidden;

        internal ScheduleField(ViewSchedule schedule, ScheduleFieldId fieldId, ElementId parameterId)
        {
            this.schedule = schedule; FieldId = fieldId; ParameterId = parameterId;
        }

        public ScheduleFieldId FieldId { get; }
        internal ElementId ParameterId { get; }

        public bool IsHidden
        {
            get => isHidden;
            set { var old = isHidden; schedule.Change(() => isHidden = value, () => isHidden = old); }
        }
    }

    public class ScheduleFilter : APIObject
    {
        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, string value)
        {
            FieldId = fieldId; FilterType = filterType; Value = value;
        }

        internal ScheduleFieldId FieldId { get; }
        internal ScheduleFilterType FilterType { get; }
        internal string Value { get; }

        internal bool Passes(Element element, ScheduleField field)
        {
            var shared = element.doc?.GetElement(field.ParameterId) as SharedParameterElement;
            var parameter = element.AllParameters().FirstOrDefault(p =>
                p.Id == field.ParameterId || (shared != null && p.Guid != null && p.Guid == shared.GetDefinition()?.SharedGuid));
            if (parameter == null) { return false; }
            return (parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString()) == Value;
        }
    }

    // A schedule placed on a sheet (owned by the sheet).
    public class ScheduleSheetInstance : Element
    {
        internal ElementId scheduleId;
        internal XYZ point;
        internal ScheduleSheetInstance() { }

        internal override bool DependsOn(ElementId elementId) => base.DependsOn(elementId) || scheduleId == elementId;

        public static ScheduleSheetInstance Create(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin)
        {
            if (document.GetElement(viewSheetId) is not ViewSheet) { throw new ArgumentException("The element is not a sheet.", nameof(viewSheetId)); }
            if (document.GetElement(scheduleId) is not ViewSchedule { IsTemplate: false }) { throw new ArgumentException("The element is not a schedule.", nameof(scheduleId)); }
            return document.Create(new ScheduleSheetInstance { scheduleId = scheduleId, ownerViewId = viewSheetId, point = origin });
        }
    }
}
