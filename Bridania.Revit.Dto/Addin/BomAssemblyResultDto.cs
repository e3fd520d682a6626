/*
 * Dated change set of assembly types, with full DTOs for new and changed ones but only strings for
 * deleted ones.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class BomAssemblyResultDto
    {
        public DateTime Date { get; set; }
        public IList<AssemblyTypeDto> NewAssemblyTypes { get; set; }
        public IList<AssemblyTypeDto> ChangedAssemblyTypes { get; set; }
        public IList<string> DeletedAssemblyTypes { get; set; }
    }
}
