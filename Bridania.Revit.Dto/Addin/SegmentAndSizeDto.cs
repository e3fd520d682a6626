/*
 * Describes a segment entry by content text, one size, a list of sizes and a manufacturer name;
 * the list starts null.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class SegmentAndSizeDto
    {
        public string Content { get; set; }

        public string Size { get; set; }

        public List<string> Sizes { get; set; }

        public string ManufacturerName { get; set; }
    }
}
