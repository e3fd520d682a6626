/*
 * Refit contract for a project's BOM schedules: uploading a compressed schedule, merging it with
 * the latest scan, deleting, reading and comparing schedules. None of these methods takes a token,
 * so these signatures add no Authorization header.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Api.IntegrationRefitInternalGenerated;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    [Preserve(AllMembers = true)]
    public partial interface IBomScheduleApi
    {
        [Post("/api/bomschedule/{projectGuid}")]
        Task<int> AddAsync([Authorize]string token, Guid projectGuid, [Body] byte[] compressedSchedule);

        [Post("/api/bomschedule/{projectGuid}/{scheduleId}/merge-with-latest")]
        Task MergeWithLatestScanElements(Guid projectGuid, int scheduleId);

        [Delete("/api/bomschedule/{projectGuid}/{scheduleId}")]
        Task DeleteAsync(Guid projectGuid, int scheduleId);

        /// <summary>
        /// The boolean flags are not named in the route, so they go in the query string, while the
        /// filter travels as the body of this GET.
        /// </summary>
        [Get("/api/bomschedule/{projectGuid}/{scheduleId}")]
        Task<BomScheduleDto> GetAsync(Guid projectGuid, int scheduleId, bool includeOrderInfo, bool includeAssemblies, [Body] BomArticleFilterDto filter);

        [Get("/api/bomschedule/{projectGuid}")]
        Task<BomSchedulesOverviewDto> GetAsync(Guid projectGuid, bool includeSummary, [Body] BomArticleFilterDto filter);

        /// <summary>
        /// Both schedule ids fill route segments, and compareOnlyOnSpecificProperties is sent as a
        /// query value.
        /// </summary>
        [Get("/api/bomschedule/{projectGuid}/compare-elements/{scheduleId1}/{scheduleId2}")]
        Task<List<BomScheduleItemComparisonDto>> GetElementsComparison(Guid projectGuid, int scheduleId1, int? scheduleId2, bool compareOnlyOnSpecificProperties);
    }
}
