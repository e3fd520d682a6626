/*
 * Describes one article of a bill of materials as scanned and ordered: identity codes,
 * manufacturer and supplier data, family and size, the scanned quantity and length, the elements
 * it was found on, and ordered, stock and required amounts. Clone gives a copy for editing one
 * article without touching another.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomArticleDto : ICloneable
    {
        public int Id { get; set; }

        public string GTIN { get; set; }

        public string GLN { get; set; }

        public string ArticleNumber { get; set; }

        public string Manufacturer { get; set; }

        public string Brand { get; set; }

        public string Description { get; set; }

        public bool IsCuttable { get; set; }

        public bool IsSystemFamily { get; set; }

        /// <summary>
        /// Length is a whole int on the article, while BomElementDto keeps Length as nullable int
        /// and LengthTotal as nullable decimal.
        /// </summary>
        public int Length { get; set; }

        public string Size { get; set; }

        public string PipeSegment { get; set; }

        public string FamilyCategory { get; set; }

        public string FamilyName { get; set; }

        public string FamilyType { get; set; }

        public bool IsSpecial { get; set; }

        public bool Unknown { get; set; }

        /// <summary>
        /// TwoBAId is a nullable long, so an article without that id keeps null rather than 0.
        /// </summary>
        public long? TwoBAId { get; set; }

        public string StatusCode { get; set; }

        public string SupplierArticleNumber { get; set; }

        public string SupplierGLN { get; set; }

        public string Supplier { get; set; }

        public string ReferenceNumber { get; set; }

        /// <summary>
        /// QuantityOfUseUnits and MinimumOrderQuantity are nullable, so a missing value stays
        /// distinct from zero.
        /// </summary>
        public decimal? QuantityOfUseUnits { get; set; }

        public decimal? MinimumOrderQuantity { get; set; }

        // BOM scan properties
        public int Quantity { get; set; }

        // Assembly BomOrder should not be filtered on isCuttable (isCuttable true Sum(Total))
        public int? TotalLength { get; set; }

        public IEnumerable<BomElementDto> BomElements { get; set; }

        /// <summary>
        /// ElementUniqueIds, RedundantElementUniqueIds and ElementIds are single strings, not
        /// lists, so each holds all its ids in one string.
        /// </summary>
        public string ElementUniqueIds { get; set; }

        public string RedundantElementUniqueIds { get; set; }

        public string ElementIds { get; set; }

        // BOM Scan and BOM Order properties
        public DateTime? OrderedDate { get; set; }

        public int OrderedQuantity { get; set; }

        // Assembly BomOrder should not be filtered on isCuttable (isCuttable true Sum(OrderedTotal))
        public int? OrderedTotalLength { get; set; }

        // Main General BOM properties
        public decimal StockQuantity { get; set; }

        // Order general BOM
        public decimal OrderedRequiredAmount { get; set; }

        public decimal RequiredAmount { get; set; }

        // General BOM and BOM order
        public decimal UseFromStock { get; set; }

        public int OrderUnit { get; set; }

        public object Clone()
        {
            // MemberwiseClone is shallow: BomElements, OrderedElements and Sizes in the clone are
            // the same collections as in the source, so changing their contents affects both.
            return this.MemberwiseClone();
        }

        public string ManufacturerSAP { get; set; }

        public IEnumerable<BomElementDto> OrderedElements { get; set; }

        public ActionType ActionType { get; set; }

        /// <summary>
        /// IfcGuids is one string here, while BomElementDto keeps IfcGuids as a sequence.
        /// </summary>
        public string IfcGuids { get; set; }

        public string MaterialValueCode { get; set; }

        /// <summary>
        /// Sizes is a list next to the single Size string; the two are separate properties.
        /// </summary>
        public List<string> Sizes { get; set; }
    }
}
