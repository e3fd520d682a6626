/*
 * Describes one model element found by a scan: its own, type and parent unique ids, the article it
 * maps to, family data, assembly membership and position, length and size, IFC ids and action
 * type.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomElementDto
    {
        public int Id { get; set; }

        public string UniqueId { get; set; }

        public string TypeUniqueId { get; set; }

        public string ParentUniqueId { get; set; }

        /// <summary>
        /// BomArticleId links the element to its BomArticleDto by id, while GLN, ArticleNumber and
        /// GTIN repeat that article's identity on the element itself.
        /// </summary>
        public int BomArticleId { get; set; }

        public string GLN { get; set; }

        public string ArticleNumber { get; set; }

        public string GTIN { get; set; }

        public string FamilyCategory { get; set; }

        public string FamilyName { get; set; }

        public string FamilyType { get; set; }

        public bool IsSpecial { get; set; }

        public string Manufacturer { get; set; }

        public Guid VersionGuid { get; set; }

        public Guid TypeVersionGuid { get; set; }

        /// <summary>
        /// Length and LengthTotal are nullable, so an element without a length keeps null rather
        /// than 0.
        /// </summary>
        public int? Length { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// AssemblyInstanceUniqueId ties the element to a BomAssemblyInstanceDto through that
        /// instance's UniqueId.
        /// </summary>
        public string AssemblyInstanceUniqueId { get; set; }

        /// <summary>
        /// PosNr and PosSub are nullable, so an element without a position keeps null.
        /// </summary>
        public int? PosNr { get; set; }

        public int? PosSub { get; set; }

        public string SapNumber { get; set; }

        public decimal? LengthTotal { get; set; }

        public string Size { get; set; }

        public bool IsSystemFamily { get; set; }

        /// <summary>
        /// IfcGuid holds one value and IfcGuids a sequence; nothing here ties the two together.
        /// </summary>
        public string IfcGuid { get; set; }

        public IEnumerable<string> IfcGuids { get; set; }

        public ActionType ActionType { get; set; }

        public string Comments { get; set; }

        public string Restriction { get; set; }

        public string AirFlow { get; set; }
    }
}
