/*
 * Refit client for a project's schedules. Uploading a compressed schedule returns an integer id,
 * which the merge, delete, fetch and compare calls then use. Only the upload takes a bearer token
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomScheduleApi
    {
        [Post("/api/schedules/{projectGuid}")]
        Task<int> AddAsync([Authorize("Bearer")] string token, Guid projectGuid, [Body] byte[] compressedSchedule);

        [Put("/api/schedules/{projectGuid}/{scheduleId}/MergeWithLatestScanElements")]
        Task MergeWithLatestScanElements(Guid projectGuid, int scheduleId);

        [Delete("/api/schedules/{projectGuid}/{scheduleId}")]
        Task DeleteAsync(Guid projectGuid, int scheduleId);

        /// <summary>
        /// Both flags fill query placeholders, so a call with the defaults sends includeOrderInfo
        /// false and includeAssemblies true; the optional filter is the only complex parameter.
        /// </summary>
        [Post("/api/schedules/{projectGuid}/{scheduleId}?includeOrderInfo={includeOrderInfo}&includeAssemblies={includeAssemblies}")]
        Task<BomScheduleDto> GetAsync(Guid projectGuid, int scheduleId, bool includeOrderInfo = false, bool includeAssemblies = true, BomArticleFilterDto filter = null);

        [Post("/api/schedules/{projectGuid}/GetAll?includeSummary={includeSummary}")]
        Task<BomSchedulesOverviewDto> GetAsync(Guid projectGuid, bool includeSummary = false, BomArticleFilterDto filter = null);

        /// <summary>
        /// scheduleId2 is nullable, so a comparison can be requested without a second schedule id.
        /// </summary>
        [Get("/api/schedules/{projectGuid}/GetElementsComparison?scheduleId1={scheduleId1}&scheduleId2={scheduleId2}&compareOnlyOnSpecificProperties={compareOnlyOnSpecificProperties}")]
        Task<List<BomScheduleItemComparisonDto>> GetElementsComparison(Guid projectGuid, int scheduleId1, int? scheduleId2, bool compareOnlyOnSpecificProperties);
    }
}
