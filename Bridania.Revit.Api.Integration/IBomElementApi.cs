/*
 * Refit contract for project BOM elements: known and redundant element data, and element lists by
 * article, action, assembly, parent IFC guid or explicit ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomElementApi
    {
        /// <summary>
        /// Each of the three GetKnown and GetRedundant calls sets the bearer header from its own
        /// token argument.
        /// </summary>
        [Get("/api/elements/{projectGuid}/GetKnown")]
        Task<byte[]> GetKnownAsync([Authorize("Bearer")] string token, Guid projectGuid);

        [Get("/api/elements/{projectGuid}/GetRedundant")]
        Task<List<string>> GetRedundantAsync([Authorize("Bearer")] string token, Guid projectGuid);

        /// <summary>
        /// assemblyTypeUniqueId is not in the route, so it travels as a query parameter.
        /// </summary>
        [Get("/api/elements/{projectGuid}/GetRedundantByAssembly")]
        Task<List<string>> GetRedundantByAssemblyAsync([Authorize("Bearer")] string token, Guid projectGuid, string assemblyTypeUniqueId);
        /// <summary>
        /// The filter defaults to null, so callers may omit it when narrowing by article alone.
        /// </summary>
        [Post("/api/elements/{projectGuid}/GetByArticle/{articleId}")]
        Task<List<BomElementDto>> GetByArticleAsync(Guid projectGuid, int articleId,[Body] BomArticleFilterDto filter=null);

        /// <summary>
        /// A POST whose arguments all fill route segments, so no request body is built.
        /// </summary>
        [Post("/api/elements/{projectGuid}/GetByArticleAction/{articleId}/{actionType}")]
        Task<List<BomElementDto>> GetByArticleActionAsync(Guid projectGuid, int articleId,ActionType actionType);

        [Get("/api/elements/{projectGuid}/GetByAssembly/{assemblyTypeId}")]
        Task<List<BomElementDto>> GetByAssemblyAsync(Guid projectGuid, int assemblyTypeId);

        /// <summary>
        /// ifcGuid is URL-escaped into a single path segment by Refit.
        /// </summary>
        [Get("/api/elements/{projectGuid}/GetChildsIfcGuid/{ifcGuid}")]
        Task<List<string>> GetChildsIfcGuidAsync(Guid projectGuid, string ifcGuid);

        [Post("/api/elements/{projectGuid}/GetByIds")]
        Task<List<BomElementDto>> GetByIdsAsync(Guid projectGuid,[Body] List<int> ids);
    }
}
