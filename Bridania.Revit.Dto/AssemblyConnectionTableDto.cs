/*
 * Holds one article row of a connection table: the product's GTIN, GLN and article number, its
 * ETIM class, and up to three connections, each given by a type, a material and a size.
 */
namespace Bridania.Revit.Dto
{
    public sealed class AssemblyConnectionTableDto
    {
        public int Id { get; set; }
        public string GTIN { get; set; }
        public string GLN { get; set; }
        public string ArticleNumber { get; set; }
        public string Description { get; set; }
        public string EtimClassCode { get; set; }
        public string EtimClassDescription { get; set; }
        /// <summary>
        /// Each of the three connection slots repeats the same group of fields with its number as
        /// suffix, so adding a slot means adding a property to every group in this class.
        /// </summary>
        public string ConnectionType1 { get; set; }
        public string MaterialConnection1 { get; set; }
        public string Size1 { get; set; }
        public string ConnectionType2 { get; set; }
        public string MaterialConnection2 { get; set; }
        public string Size2 { get; set; }
        public string ConnectionType3 { get; set; }
        public string MaterialConnection3 { get; set; }
        public string Size3 { get; set; }
        /// <summary>
        /// The value-code, feature-code and 2ba fields below also repeat per slot, in the same
        /// 1-2-3 order as the readable type and material fields above.
        /// </summary>
        public string MaterialConnection1ValueCode { get; set; }
        public string MaterialConnection2ValueCode { get; set; }
        public string MaterialConnection3ValueCode { get; set; }
        public string MaterialConnection1FeatureCode { get; set; }
        public string MaterialConnection2FeatureCode { get; set; }
        public string MaterialConnection3FeatureCode { get; set; }
        public string MaterialConnection12ba { get; set; }
        public string MaterialConnection22ba { get; set; }
        public string MaterialConnection32ba { get; set; }
        public string ConnectionType1ValueCode { get; set; }
        public string ConnectionType2ValueCode { get; set; }
        public string ConnectionType3ValueCode { get; set; }
        public string ConnectionType1FeatureCode { get; set; }
        public string ConnectionType2FeatureCode { get; set; }
        public string ConnectionType3FeatureCode { get; set; }
        public string ConnectionType12ba { get; set; }
        public string ConnectionType22ba { get; set; }
        public string ConnectionType32ba { get; set; }
    }
}
