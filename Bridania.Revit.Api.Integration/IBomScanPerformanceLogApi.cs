/*
 * Refit client that posts a batch of scan performance log entries for one project in the body,
 * authorized by a bearer token argument.
 */
using Refit;
using Bridania.Revit.Dto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomScanPerformanceLogApi
    {
        [Post("/api/scan-performance-logs/{projectGuid}")]
        Task AddAsync([Authorize("Bearer")] string token, Guid projectGuid, [Body] IEnumerable<BomScanPerformanceLogDto> logs);
    }
}
