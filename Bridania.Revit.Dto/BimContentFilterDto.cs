/*
 * Extends the shared list filter with class, brand, Revit version, expiry and selection-order
 * criteria for BIM content searches.
 */
namespace Bridania.Revit.Dto
{
    using System.Collections.Generic;

    public sealed class BimContentFilterDto : BaseFilterDto
    {
        /// <summary>
        /// McClasses and Brands start as empty lists rather than null.
        /// </summary>
        public IEnumerable<string> McClasses { get; set; } = new List<string>();

        public IEnumerable<string> Brands { get; set; } = new List<string>();

        public string RevitVersion { get; set; }

        public bool ShowExpiredOnly { get; set; }

        public SelectionOrder SelectionOrder { get; set; }
    }
}
