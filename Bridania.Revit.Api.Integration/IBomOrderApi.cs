/*
 * Refit client for a project's orders. Creating an order returns an integer, and orders are read
 * back by project guid and order id. The contract also offers a filtered overview and a
 * per-schedule history read.
 */
using Refit;
using Bridania.Revit.Dto;
using System;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomOrderApi
    {
        [Post("/api/projects/{guid}/orders")]
        Task<int> AddAsync(Guid guid, [Body] CreateOrderDto createOrderDto);

        [Post("/api/projects/{guid}/orders/{orderId}")]
        Task<BomOrderDto> GetAsync(Guid guid, int orderId, BaseFilterDto filter = null);

        /// <summary>
        /// scheduleId defaults to 0 and still fills its query placeholder, so a call without one
        /// sends scheduleId=0 rather than leaving the key out.
        /// </summary>
        [Post("/api/projects/{guid}/orders/overview?scheduleId={scheduleId}")]
        Task<BomOrderOverviewsDto> GetOverviewAsync(Guid guid, int scheduleId = 0, BaseFilterDto filter = null);

        [Get("/api/projects/{guid}/orders/GetBySchedule/{scheduleId}")]
        Task<System.Collections.Generic.List<BomOrderHistoryDto>> GetByScheduleAsync(Guid guid, int scheduleId);
    }
}
