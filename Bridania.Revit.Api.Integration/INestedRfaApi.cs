/*
 * Refit client that creates nested rfa records, getting an integer back, and then deletes or
 * updates them by id or from a whole dto.
 */
using Refit;
using Bridania.Revit.Dto;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    [Headers("Authorization: Bearer")]
    public interface INestedRfaApi
    {
        [Post("/api/NestedRfa")]
        Task<int> AddAsync(NestedRfaDto nestedRfa);

        /// <summary>
        /// The route has no id placeholder, so Refit sends id as a query parameter.
        /// </summary>
        [Delete("/api/NestedRfa")]
        Task<bool> DeleteAsync(int id);

        [Put("/api/NestedRfa/UpdateChildsPublishStatus?id={id}&publishStatus={publishStatus}")]
        Task UpdateChildsPublishStatus(int id, BimContentStatus publishStatus);

        [Post("/api/NestedRfa/UpdateNestedImage")]
        Task UpdateNestedImage([Body] NestedRfaDto nestedRfaDto);
    }
}
