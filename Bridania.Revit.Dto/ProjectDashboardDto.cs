/*
 * Bundles one project, its users and a scan into a dashboard payload.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class ProjectDashboardDto
    {
        public BomProjectDto Project { get; set; }
        public IEnumerable<BomProjectUserDto> ProjectUsers { get; set; }
        public BomScanDto Scan { get; set; }
    }
}
