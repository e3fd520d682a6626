/*
 * Adds the article list and manufacturer names to the availability counts.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomArticleOverviewDto : AvailabilityDto
    {
        /// <summary>
        /// TotalItemCount is computed on each read and cannot be set; with Available 5,
        /// NotAvailable 2, Special 1 and Unknown 0 it returns 8.
        /// </summary>
        public int TotalItemCount =>
            AvailableCount + NotAvailableCount + this.SpecialCount + UnknownCount;

        public List<BomArticleDto> Articles { get; set; }

        public IEnumerable<string> Manufacturers { get; set; }
    }
}
