using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;

namespace Bridania.Revit.AddIn.V5.Helpers;

internal static partial class ElementHelper
{
    /// <summary>
    /// The element classes the scan covers: placed family instances (fittings, accessories and the other
    /// Constants.FamilyCategories) and the system families: pipes, ducts, their flex variants and insulation.
    /// Class filters pass instances only, so element types stay out.
    /// </summary>
    internal static LogicalOrFilter GetLogicalOrFilter()
    {
        // Passing any one class is enough. Categories are narrowed later in Get, and classes not
        // listed here never reach the scan.
        return new LogicalOrFilter(new List<ElementFilter>
        {
            new ElementClassFilter(typeof(FamilyInstance)),
            new ElementClassFilter(typeof(Pipe)),
            new ElementClassFilter(typeof(FlexPipe)),
            new ElementClassFilter(typeof(PipeInsulation)),
            new ElementClassFilter(typeof(Duct)),
            new ElementClassFilter(typeof(FlexDuct)),
            new ElementClassFilter(typeof(DuctInsulation)),
        });
    }
}
