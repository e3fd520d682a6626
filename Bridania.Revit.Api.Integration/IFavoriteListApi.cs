/*
 * Refit client for a user's favorite lists and the bim contents in them. The interface-level
 * header sets only the Bearer scheme for every call, and Refit's authorization handler fills in
 * the token when the client is built with a token getter. Lists are created and updated from a
 * whole dto and are read or pruned by list id, while contents are exported by their own ids.
 */
using Refit;
using Bridania.Revit.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    [Headers("Authorization: Bearer")]
    public interface IFavoriteListApi
    {
        [Get("/api/FavoriteList/GetAllByUserIdAsync")]
        Task<IEnumerable<FavoriteListDto>> GetAllByUserIdAsync();

        [Post("/api/FavoriteList")]
        Task AddAsync(FavoriteListDto favoriteList);

        [Put("/api/FavoriteList")]
        Task UpdateAsync(FavoriteListDto favoriteList);

        [Get("/api/FavoriteList/GetBimContentsByFavoriteList?favoriteListId={favoriteListId}")]
        Task<IList<BimContentDto>> GetBimContentsByFavoriteList(int favoriteListId);

        [Get("/api/FavoriteList/GetByIdAsync?id={id}")]
        Task<FavoriteListDto> GetByIdAsync(int id);

        /// <summary>
        /// Deletes through a GET request, with the id carried in the query string.
        /// </summary>
        [Get("/api/FavoriteList/Delete?id={id}")]
        Task Delete(int id);

        [Post("/api/FavoriteList/AddBimContentToFavoriteList")]
        Task AddBimContentToFavoriteListAsync([Body]FavoriteListProductDto favoriteListProduct);

        [Delete("/api/FavoriteList/RemoveBimContentfromFavoriteList?favoriteListId={favoriteListId}&bimContentId={bimContentId}")]
        Task<bool> RemoveBimContentfromFavoriteListAsync(int favoriteListId, int bimContentId);

        /// <summary>
        /// A DELETE that also carries a JSON body of content ids, while the list id travels in the
        /// query.
        /// </summary>
        [Delete("/api/FavoriteList/RemoveBimContentsFromFavoriteList?favoriteListId={favoriteListId}")]
        Task<bool> RemoveBimContentsFromFavoriteList(int favoriteListId, [Body] List<int> bimContentIds);

        [Post("/api/FavoriteList/GetBimContentsByFavoriteListExcelUpload")]
        Task<IList<BimContentDto>> GetBimContentsByFavoriteListExcelUploadAsync(List<FavoriteListProductDto> favoriteListExcelDataDtoList);

        [Get("/api/FavoriteList/GetFavoriteListMenu?bimContentId={bimContentId}&articleNumber={articleNumber}")]
        Task<IEnumerable<FavoriteListMenuItemDto>> GetFavoriteListMenu(int bimContentId, string articleNumber);

        /// <summary>
        /// Returns the zip archive as raw bytes for the given content ids.
        /// </summary>
        [Post("/api/FavoriteList/GetCharactersticCsvZipFile")]
        Task<byte[]> GetCharactersticCsvZipFile([Body] List<int> bimContentIds);
    }
}
