/*
 * Favorite list entry with flags telling whether the current content and the current article are
 * included.
 */
namespace Bridania.Revit.Dto
{
    public sealed class FavoriteListMenuItemDto
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public bool IsCurrentContentIncluded { get; set; }

        public bool IsCurrentArticleIncluded { get; set; }
    }
}
