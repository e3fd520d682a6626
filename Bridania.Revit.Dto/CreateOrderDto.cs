/*
 * Order request: a BOM schedule id plus lists of article ids and assembly instance ids.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class CreateOrderDto
    {
        public int BomScheduleId { get; set; }
        public List<int> BomArticleIds { get; set; }
        public List<int> BomAssemblyInstanceIds { get; set; }
    }
}
