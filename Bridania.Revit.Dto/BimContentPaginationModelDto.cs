/*
 * Returns a set of BIM content rows with a separate Total count, which is stored apart from Rows
 * and so can exceed the number of rows returned.
 */
namespace Bridania.Revit.Dto
{
    using System.Collections.Generic;

    public sealed class BimContentPaginationModelDto
    {
        public int Total { get; set; }

        public IEnumerable<BimContentDto> Rows { get; set; }
    }
}
