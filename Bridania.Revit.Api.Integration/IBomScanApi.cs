/*
 * Refit client for a project's scan data, with a bearer token argument on every call. Elements are
 * exchanged as raw byte arrays: they are downloaded by GET and uploaded in the POST body, and the
 * upload answers with a set of strings. The three PATCH calls send nothing beyond the project guid
 * and report their outcome as a boolean.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomScanApi
    {
        [Get("/api/scans/{projectGuid}/elements")]
        Task<byte[]> GetElements([Authorize("Bearer")] string token, Guid projectGuid);

        [Get("/api/scans/{projectGuid}/assemblies")]
        Task<IEnumerable<AssemblyTypeDto>> GetAssemblies([Authorize("Bearer")] string token, Guid projectGuid);
  
        [Post("/api/scans/{projectGuid}/elements")]
        Task<HashSet<string>> AddScanElements([Authorize("Bearer")] string token, Guid projectGuid, [Body] byte[] scanResult);

        [Patch("/api/scans/{projectGuid}/SetRedundantNestedArticles")]
        Task<bool> SetRedundantNestedArticles([Authorize("Bearer")] string token, Guid projectGuid);

        [Patch("/api/scans/{projectGuid}/ResolveDuplicateUnknownArticles")]
        Task<bool> ResolveDuplicateUnknownArticles([Authorize("Bearer")] string token, Guid projectGuid);

        [Patch("/api/scans/{projectGuid}/UpdateLastSynchronizationInfo")]
        Task<bool> UpdateLastSynchronizationInfo([Authorize("Bearer")] string token, Guid projectGuid);
    }
}
