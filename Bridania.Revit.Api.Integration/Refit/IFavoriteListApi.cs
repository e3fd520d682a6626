/*
 * Refit contract for favorite lists: listing, creating, updating, fetching and deleting lists, and
 * adding, removing or bulk-matching the BIM content they hold. No method takes a token, and the
 * list-all call passes no user id, so the request itself names no user.
 */
using Refit;
using Bridania.Revit.Api.IntegrationRefitInternalGenerated;
using Bridania.Revit.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    [Preserve(AllMembers = true)]
    public partial interface IFavoriteListApi
    {
        [Get("/api/favoritelist")]
        Task<IEnumerable<FavoriteListDto>> GetAllByUserIdAsync();

        [Post("/api/favoritelist")]
        Task AddAsync(FavoriteListDto favoriteList);

        [Patch("/api/favoritelist")]
        Task UpdateAsync(FavoriteListDto favoriteList);

        /// <summary>
        /// favoriteListId is not in the route, so Refit sends it as a query value.
        /// </summary>
        [Get("/api/favoritelist/getbimcontentsbyfavoritelist")]
        Task<IList<BimContentDto>> GetBimContentsByFavoriteList(int favoriteListId);

        [Get("/api/favoritelist/{id}")]
        Task<FavoriteListDto> GetByIdAsync(int id);

        [Delete("/api/favoritelist/{id}")]
        Task Delete(int id);

        [Post("/api/favoritelist/addbimcontenttofavoritelist")]
        Task AddBimContentToFavoriteListAsync(FavoriteListProductDto favoriteListProduct);

        /// <summary>
        /// Neither id appears in the route, so both go in the query string of this POST.
        /// </summary>
        [Post("/api/favoritelist/removebimcontentfromfavoritelist")]
        Task<bool> RemoveBimContentfromFavoriteListAsync(int favoriteListId, int bimContentId);

        [Post("/api/favoritelist/bimcontents")]
        Task<bool> RemoveBimContentsFromFavoriteList(int favoriteListId, List<int> bimContentIds);

        [Post("/api/favoritelist/getbimcontentsbyfavoritelistexceluploadasync")]
        Task<IList<BimContentDto>> GetBimContentsByFavoriteListExcelUploadAsync(List<FavoriteListProductDto> favoriteListExcelDataDtoList);
    }
}
