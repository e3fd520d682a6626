/*
 * Returns a set of projects with a ProjectCount that is stored, not derived from BomProjects.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomProjectsOverviewDto
    {
        public IEnumerable<BomProjectDto> BomProjects { get; set; }

        public int ProjectCount { get; set; }
    }
}
