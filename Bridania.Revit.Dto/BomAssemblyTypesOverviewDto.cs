using System.Collections.Generic;
using System.Linq;

namespace Bridania.Revit.Dto
{
    public sealed class BomAssemblyTypesOverviewDto : AvailabilityDto
    {
        public IEnumerable<BomAssemblyTypeDto> BomAssemblyTypes { get; set; }

        /// <summary>
        /// Empty sequence by default, so it is never null unless assigned.
        /// </summary>
        public IEnumerable<string> Manufacturers { get; set; } = Enumerable.Empty<string>();
    }
}
