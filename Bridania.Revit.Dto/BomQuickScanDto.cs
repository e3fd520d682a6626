/*
 * Adds a quick scan's own Guid, its project Guid, the articles and elements found, and
 * manufacturer and supplier names to the availability counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bridania.Revit.Dto
{
    public sealed class BomQuickScanDto : AvailabilityDto
    {
        public Guid Guid { get; set; }

        public Guid ProjectGuid { get; set; }

        public IEnumerable<BomArticleDto> BomArticles { get; set; }

        public IEnumerable<BomElementDto> BomElements { get; set; }

        /// <summary>
        /// Manufacturers and Suppliers default to empty sequences, while BomArticles and
        /// BomElements default to null.
        /// </summary>
        public IEnumerable<string> Manufacturers { get; set; } = Enumerable.Empty<string>();

        public IEnumerable<string> Suppliers { get; set; } = Enumerable.Empty<string>();
    }
}
