/*
 * Carries the assembly types found in one scan of a project, identified by project Guid and scan
 * id, with the unique ids of the elements involved.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomAssemblyDto
    {
        public Guid ProjectGuid { get; set; }

        public int ScanId { get; set; }

        public IList<BomAssemblyTypeDto> AssemblyTypes { get; set; }

        public IEnumerable<string> ElementUniqueIds { get; set; }
    }
}
