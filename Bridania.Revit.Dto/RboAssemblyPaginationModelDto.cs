/*
 * One page of rows with the filtered Total and the unfiltered TotalNotFiltered count.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class RboAssemblyPaginationModelDto
    {
        public int Total { get; set; }
        public int TotalNotFiltered { get; set; }
        public IEnumerable<RboAssemblyDto> Rows { get; set; }
    }
}
