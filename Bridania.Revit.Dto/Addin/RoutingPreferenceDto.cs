/*
 * Holds two lists, segment-and-size entries and connectors; neither is initialized, so both stay
 * null until set.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class RoutingPreferenceDto
    {
        public List<SegmentAndSizeDto> SegmentAndSizes { get; set; }

        public List<ConnectorDto> Connectors { get; set; }
    }
}
