/*
 * Catalog code row pairing an ArticleNumber with a SapNumber and a description.
 */
namespace Bridania.Revit.Dto
{
    public class BelvodorCatalogCodeDto
    {
        public int Id { get; set; }
        public string ArticleNumber { get; set; }
        public string SapNumber { get; set; }
        public string Description { get; set; }
    }
}
