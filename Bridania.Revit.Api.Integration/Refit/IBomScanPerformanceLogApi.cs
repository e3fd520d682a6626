/*
 * Refit contract that posts a batch of scan performance log entries for one project, authenticated
 * by the token sent as the Authorization header.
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
    public partial interface IBomScanPerformanceLogApi
    {
        [Post("/api/bomscan/performance-log/{projectGuid}")]
        Task AddAsync([Authorize]string token, Guid projectGuid, IEnumerable<BomScanPerformanceLogDto> logs);
    }
}
