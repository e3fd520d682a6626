/*
 * Product saved in a favorite list, referenced by BIM content id, generic model id, GTIN and GLN,
 * with description, manufacturer, content type and a ResultCount field.
 */
namespace Bridania.Revit.Dto
{
    public sealed class FavoriteListProductDto
    {
        public int Id { get; set; }
        public int BimContentId { get; set; }
        public string ArticleNumber { get; set; }
        public int GenericModelId { get; set; }
        public int FavoriteListId { get; set; }
        public string GTIN { get; set; }
        public string GLN { get; set; }
        public string Description { get; set; }
        public string Manufacturer { get; set; }
        public int ResultCount { get; set; }
        public BimContentType ContentType { get; set; }
    }
}
