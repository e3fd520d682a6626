// Stand-in for Autodesk Revit API (not Revit): in-memory FilteredElementCollector and element filters, for running the add-in without Revit.
// Public members beyond reference/revit-api-usage.txt: the constructors LogicalOrFilter(IList<ElementFilter>),
// ElementClassFilter(Type) and ElementCategoryFilter(BuiltInCategory) (Revit's), so that code can build the filter it passes to WherePasses.
// "Visible in a view" (new FilteredElementCollector(document, viewId)): every element that is not an element type, view, family,
// material, parameter element or the project information, and that either has no level or, when the view is a ViewPlan,
// is on the plan's GenLevel (the level given to Document.Add). Elements are enumerated in id order.
// Added with the new helpers (Revit's rules): an element owned by a view (tag, viewport, schedule instance, a sheet's title
// block) shows only in that view, and a sheet shows only what it owns; a view associated to an assembly shows only the
// assembly's members; a schedule's id gives the elements the schedule lists (see Schedules.cs).
using System.Collections;

namespace Autodesk.Revit.DB
{
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private readonly Document document;
        private readonly List<Func<Element, bool>> filters = new();

        public FilteredElementCollector(Document document)
        {
            this.document = document ?? throw new ArgumentNullException(nameof(document));
        }

        public FilteredElementCollector(Document document, ElementId viewId) : this(document)
        {
            var view = document.GetElement(viewId) as View ?? throw new ArgumentException("The view does not exist in the document.", nameof(viewId));
            filters.Add(e => view is ViewSchedule schedule ? schedule.Lists(e) : IsVisibleIn(e, view));
        }

        internal static bool IsModelContent(Element element) =>
            element is not (ElementType or View or Family or Material or ParameterElement or ProjectInfo);

        private static bool IsVisibleIn(Element element, View view)
        {
            if (element.ownerViewId != ElementId.InvalidElementId) { return element.ownerViewId == view.Id; }
            if (!IsModelContent(element) || view is ViewSheet) { return false; }
            if (view.associatedAssemblyInstanceId != ElementId.InvalidElementId) { return element.assemblyInstanceId == view.associatedAssemblyInstanceId; }
            if (element.levelId == ElementId.InvalidElementId) { return true; }
            return view is not ViewPlan plan || element.levelId == plan.levelId;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            filters.Add(type.IsInstanceOfType);
            return this;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            filters.Add(e => e.Category?.Id.Value == (long)category);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            filters.Add(e => e is not ElementType);
            return this;
        }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            filters.Add(filter.Passes);
            return this;
        }

        public IList<Element> ToElements() => this.ToList();

        public IEnumerator<Element> GetEnumerator() =>
            document.Elements.Where(e => filters.All(f => f(e))).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class ElementFilter : IDisposable
    {
        internal ElementFilter() { }
        internal abstract bool Passes(Element element);
        public void Dispose() { }
    }

    public abstract class ElementQuickFilter : ElementFilter { }

    public abstract class ElementLogicalFilter : ElementFilter
    {
        internal readonly List<ElementFilter> Filters;
        internal ElementLogicalFilter(IList<ElementFilter> filters) => Filters = filters?.ToList() ?? throw new ArgumentNullException(nameof(filters));
    }

    public class LogicalOrFilter : ElementLogicalFilter
    {
        public LogicalOrFilter(IList<ElementFilter> filters) : base(filters) { }
        internal override bool Passes(Element element) => Filters.Any(f => f.Passes(element));
    }

    public class ElementClassFilter : ElementQuickFilter
    {
        private readonly Type type;
        public ElementClassFilter(Type type) => this.type = type ?? throw new ArgumentNullException(nameof(type));
        internal override bool Passes(Element element) => type.IsInstanceOfType(element);
    }

    public class ElementCategoryFilter : ElementQuickFilter
    {
        private readonly long categoryId;
        public ElementCategoryFilter(BuiltInCategory category) => categoryId = (long)category;
        internal override bool Passes(Element element) => element.Category?.Id.Value == categoryId;
    }

    public class IFCExportOptions
    {
        private readonly Dictionary<string, string> options = new();
        public IFCExportOptions() { }
        public ElementId FilterViewId { get; set; } = ElementId.InvalidElementId;
        public void AddOption(string name, string value) => options[name] = value;
    }
}
