/*
 * A favorite list: an integer Id, a Name and its FavoriteListProductDto entries in Products.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class FavoriteListDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<FavoriteListProductDto> Products { get; set; }
    }
}
