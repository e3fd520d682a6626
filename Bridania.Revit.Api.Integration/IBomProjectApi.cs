/*
 * Refit client for project records keyed by guid: create, update, delete, status, detail, filtered
 * listing, dashboard, modification time and ownership check. Some calls take a token argument that
 * Refit places in the Authorization header under the Bearer scheme; the other calls carry no auth
 * argument of their own.
 */
using Refit;
using Bridania.Revit.Dto;
using System;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomProjectApi
    {
        [Post("/api/projects")]
        Task<bool> AddAsync(BomProjectDto projectDto);

        /// <summary>
        ///     Updates a project.
        /// </summary>
        [Put("/api/projects/{guid}")]
        Task<bool> UpdateAsync(Guid guid, BomProjectDto projectDto);

        [Delete("/api/projects/{guid}")]
        Task<bool> DeleteAsync(Guid guid);

        [Get("/api/projects/{guid}/status")]
        Task<BomProjectStatus> GetStatusAsync([Authorize("Bearer")] string token, Guid guid);

        /// <summary>
        /// includeCounts has no placeholder in the route, so Refit appends it to the query string,
        /// for example includeCounts=false when the default is used.
        /// </summary>
        [Get("/api/projects/{guid}")]
        Task<BomProjectDto> GetAsync(Guid guid, bool includeCounts = false);

        [Get("/api/projects/{guid}")]
        Task<BomProjectDto> GetAsync([Authorize("Bearer")] string token, Guid guid);
    
    /// <summary>
    /// The listing is a POST to its own route, with the filter object as the only parameter.
    /// </summary>
    [Post("/api/projects/Get")]
        Task<BomProjectsOverviewDto> GetAsync(BomProjectFilterDto filter);

        [Get("/api/projects/{guid}/dashboard")]
        Task<ProjectDashboardDto> GetDashboardAsync(Guid guid);

        [Get("/api/projects/{guid}/modification-date")]
        Task<DateTime> GetModificationDateAsync([Authorize("Bearer")] string token, Guid guid);

        [Get("/api/projects/{guid}/IsOwner")]
        Task<bool> IsOwnerAsync(Guid guid);
    }
}
