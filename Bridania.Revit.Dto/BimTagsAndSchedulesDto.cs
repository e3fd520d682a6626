/*
 * Returns a list of tags and schedules with a total item count and the category names, the latter
 * empty rather than null by default.
 */
namespace Bridania.Revit.Dto
{
    using System.Collections.Generic;
    using System.Linq;

    public sealed class BimTagsAndSchedulesDto
    {
        public List<BimTagAndScheduleDto> BimTagAndSchedules { get; set; }

        public int TotalItemCount { get; set; }

        public IEnumerable<string> Categories { get; set; } = Enumerable.Empty<string>();
    }
}
