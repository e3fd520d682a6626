/*
 * Refit contract for BIM content notifications: creating one, listing them, counting them,
 * deleting one and reading the reaction for a content id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    public interface IBimContentNotificationApi
    {
        /// <summary>
        /// Both Post overloads hit one route; this one sets the bearer header from token, and the
        /// DTO becomes the body in either case.
        /// </summary>
        [Post("/api/BimContentNotification")]
        Task<int> Post([Authorize("Bearer")] string token , BimContentNotificationDto bimContentNotification);
        [Post("/api/BimContentNotification")]
        Task<int> Post(BimContentNotificationDto bimContentNotification);

        [Get("/api/BimContentNotification/GetAll")]
        Task<IEnumerable<BimContentNotificationDto>> GetAll();

        [Get("/api/BimContentNotification/GetNotificationCount")]
        Task<int> GetNotificationCount();

        /// <summary>
        /// id is not in the route, so Refit sends it as an id query parameter on the DELETE.
        /// </summary>
        [Delete("/api/BimContentNotification")]
        Task<bool> DeleteAsync(int id);

        [Get("/api/BimContentNotification/GetReaction?bimContentId={bimContentId}")]
        Task<BimContentNotificationDto> GetReaction(int bimContentId);
    }
}
