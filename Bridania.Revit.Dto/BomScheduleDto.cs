/*
 * Bill-of-materials schedule with date, description, elements, articles, assembly types, user and
 * link flags. Manufacturers starts as an empty sequence, not null, while the other collections
 * start null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bridania.Revit.Dto
{
    public sealed class BomScheduleDto : AvailabilityDto
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public IEnumerable<BomElementDto> BomElements { get; set; }
        public IEnumerable<string> Manufacturers { get; set; } = Enumerable.Empty<string>();
        public UserDto User { get; set; }
        public bool IsLinkedToLatest { get; set; }
        public bool IsLinkedToOrder { get; set; }
        public bool IsPrefabNumberRequested { get; set; }

        /// <summary>
        /// Recomputed on every read from the four counters inherited from AvailabilityDto, so
        /// 3+1+0+2 gives 6; it has no setter.
        /// </summary>
        public int TotalCount => AvailableCount + NotAvailableCount + SpecialCount + UnknownCount;

        public List<BomArticleDto> BomArticles { get; set; }
        public List<BomAssemblyTypeDto> BomAssemblyTypes { get; set; }
    }
}
