/*
 * Carries one Revit element's identity, catalog data and geometry attributes as a plain
 * System.Text.Json payload, and also declares the ConnectorType enum. Every property is marked
 * WhenWritingDefault, so it is left out of the output whenever it holds its type's default: null
 * strings, false flags, null nullable numbers and Guid.Empty. On reading, any absent key leaves
 * that same default in place, so what is read back matches what was written for those values.
 */
using System.Text.Json.Serialization;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class ElementDto
    {
        /// <summary>
        /// String properties are omitted only when null; an empty string is not the default, so it
        /// is still written.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string UniqueId { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string TypeUniqueId { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string ParentUniqueId { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string GLN { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string ArticleNumber { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string GTIN { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string FamilyCategory { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string FamilyName { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string FamilyType { get; set; }

        /// <summary>
        /// Because false is the default, a false flag is never written, and a reader cannot tell
        /// false from a missing key.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public bool IsSystemFamily { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public bool IsSpecial { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Manufacturer { get; set; }

        /// <summary>
        /// Guid.Empty is the default for Guid, so an unset version id is dropped from the output.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public System.Guid VersionGuid { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public System.Guid TypeVersionGuid { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string IfcGuid { get; set; }

        /// <summary>
        /// Being nullable, only null is omitted here, so a length of 0 is still written, whereas a
        /// plain int would drop 0.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int? Length { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Size { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string PipeSegment { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Description { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string AssemblyInstanceUniqueId { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// PosNr and PosSub follow the same rule: position 0 is written and only null is left out.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int? PosNr { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int? PosSub { get; set; }

        /// <summary>
        /// A decimal? likewise keeps 0 in the output, for example a total of 0.0, and omits only
        /// null.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public decimal? LengthTotal { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public bool IsElbow { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string LocationXYZ { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Comments { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Restriction { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string AirFlow { get; set; }
    }

    /// <summary>
    /// Members take implicit values 0 through 5 in declaration order, so reordering them changes
    /// their numeric values.
    /// </summary>
    public enum ConnectorType
    {
        Elbow,
        Tee,
        Cap,
        Cross,
        Transition,
        Union,
    }
}
