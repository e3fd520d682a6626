/*
 * Refit contract that reads a project's stock articles with one GET, with the project GUID in the
 * route and no token parameter.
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
    public partial interface IBomStockApi
    {
        [Get("/api/bomstock/{projectGuid}")]
        Task<IEnumerable<BomArticleDto>> GetAsync(Guid projectGuid);
    }
}
