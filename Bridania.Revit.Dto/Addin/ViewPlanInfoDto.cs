/*
 * Bundles lists of levels, view templates and plan views; none of the three is initialized, so
 * each starts null.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class ViewPlanInfoDto
    {
        public List<LevelDto> Levels { get; set; }

        public List<ViewTemplateDto> ViewTemplates { get; set; }

        public List<ViewPlanDto> ViewPlans { get; set; }
    }
}
