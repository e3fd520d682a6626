/*
 * Summarizes one order of a schedule: its dates, author, article counts by kind and total, and the
 * schedule it belongs to.
 */
using System;

namespace Bridania.Revit.Dto
{
    public sealed class BomOrderOverviewDto
    {
        public int Id { get; set; }

        public int ScheduleId { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// Date and LastOrderPlaced are separate fields, so the overview keeps both moments.
        /// </summary>
        public DateTime LastOrderPlaced { get; set; }

        public string Author { get; set; }

        /// <summary>
        /// total Bridania articles in the place an order 
        /// </summary>
        public int BridaniaArticleCount { get; set; }

        public int BravadexArticleCount { get; set; }

        public int PrefabCount { get; set; }

        // Link in openbim
        public int OtherPartyArticleCount { get; set; }

        public int SpecialArticleCount { get; set; }

        /// <summary>
        /// Total is stored, not computed from the counts above, so it need not equal their sum.
        /// </summary>
        public int Total { get; set; }

        public BomScheduleDto BomSchedule { get; set; }
    }
}
