/*
 * Lists BOM schedules with availability counters inherited from AvailabilityDto; Manufacturers
 * defaults to an empty sequence.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bridania.Revit.Dto
{
    public sealed class BomSchedulesOverviewDto : AvailabilityDto
    {
        public IEnumerable<string> Manufacturers { get; set; } = Enumerable.Empty<string>();
        public IEnumerable<BomScheduleDto> BomSchedules { get; set; }
    }
}
