/*
 * Adds category and type criteria to the shared filter; Type is a string here although the item
 * DTO uses BimTagAndScheduleType.
 */
namespace Bridania.Revit.Dto
{
    using System.Collections.Generic;
    using System.Linq;

    public sealed class BimTagAndScheduleFilterDto : BaseFilterDto
    {
        public IEnumerable<string> Categories { get; set; } = Enumerable.Empty<string>();

        public string Type { get; set; }
    }
}
