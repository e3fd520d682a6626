/*
 * Refit contract for a project's BOM scan endpoints: reading assembly types, uploading a scan as
 * raw bytes, and asking the server for article clean-ups and sync bookkeeping. Each method takes a
 * token, which Refit sends as the Authorization header, and a project GUID, which fills the route.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Api.IntegrationRefitInternalGenerated;
using Bridania.Revit.Dto.Addin;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    [Preserve(AllMembers = true)]
    public partial interface IBomScanApi
    {
        [Get("/api/bomscan/assemblies/{projectGuid}")]
        Task<IEnumerable<AssemblyTypeDto>> GetAssemblies([Authorize]string token, Guid projectGuid);

        [Post("/api/bomscan/scan/{projectGuid}")]
        Task<HashSet<string>> AddScanElements([Authorize]string token, Guid projectGuid, [Body] byte[] scanResult);

        [Put("/api/bomscan/redundant-nested-articles/{projectGuid}")]
        Task<bool> SetRedundantNestedArticles([Authorize]string token, Guid projectGuid);

        [Put("/api/bomscan/duplicate-unknown-articles/{projectGuid}")]
        Task<bool> ResolveDuplicateUnknownArticles([Authorize]string token, Guid projectGuid);

        [Patch("/api/bomscan/{projectGuid}")]
        Task<bool> UpdateLastSynchronizationInfo([Authorize]string token, Guid projectGuid);
    }
}
