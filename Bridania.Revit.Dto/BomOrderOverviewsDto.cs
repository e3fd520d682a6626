/*
 * Returns the order overviews together with lists of manufacturer and supplier names.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomOrderOverviewsDto
    {
        public List<BomOrderOverviewDto> OrderOverviews { get; set; }

        public List<string> Manufacturers { get; set; }

        public List<string> Suppliers { get; set; }
    }
}
