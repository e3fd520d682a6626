/*
 * Maps a system family category, type and size to an article by GLN and article number, and keeps
 * the supplier GLN and article number separate. It also holds pipe segment, family source, GTIN,
 * length, and flags for cuttable and insulated items.
 */
namespace Bridania.Revit.Dto
{
    public sealed class BomSystemFamilyArticleDto
    {
        public int Id { get; set; }
        public int BomTwoBAArticleId { get; set; }
        public string FamilyCategory { get; set; }
        public string FamilyType { get; set; }
        public string GLN { get; set; }
        public string ArticleNumber { get; set; }
        public string FamilySource { get; set; }
        public string PipeSegment { get; set; }
        public string GTIN { get; set; }
        public bool IsCuttable { get; set; }
        public bool HasInsulation { get; set; }
        public int Length { get; set; }
        public string Size { get; set; }
        public string SupplierGLN { get; set; }
        public string SupplierArticleNumber { get; set; }
    }
}
