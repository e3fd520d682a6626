/*
 * Adds a scan's id, date, user and duration and the scanned elements to the availability counts.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomScanDto : AvailabilityDto
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public string ScannedBy { get; set; }

        /// <summary>
        /// Duration is a non-nullable TimeSpan, unlike LastScanDuration on BomProjectDto.
        /// </summary>
        public TimeSpan Duration { get; set; }

        public IEnumerable<BomElementDto> Elements { get; set; }
    }
}
