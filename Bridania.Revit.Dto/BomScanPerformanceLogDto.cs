namespace Bridania.Revit.Dto
{
    using System;

    /// <summary>
    /// This class is no entity and used for analytics.
    /// </summary>
    public sealed class BomScanPerformanceLogDto
    {
        public int BomProjectId { get; set; }

        public string BomProjectName { get; set; }

        public DateTime Date { get; set; }

        public string Area { get; set; }

        /// <summary>
        /// Non-nullable, so an unset duration reads as TimeSpan.Zero.
        /// </summary>
        public TimeSpan Duration { get; set; }

        public string ScannedBy { get; set; }
    }
}
