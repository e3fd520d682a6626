using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomAssemblyTypeOverviewDto
    {
        public List<BomAssemblyTypeDto> BomAssemblyTypes { get; set; }

        public int TotalCount { get; set; }

        /// <summary>
        /// Count after filtering, set independently of TotalCount and of the list.
        /// </summary>
        public int FilterdTotalCount { get; set; }
    }
}
