/*
 * Refit contract for project articles: single lookup, filtered latest lists, special-info updates
 * and lookups by assembly or action. The project guid is always a route segment, and filters
 * travel as POST bodies.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomArticleApi
    {
        [Get("/api/articles/{projectGuid}/{articleId}")]
        Task<BomArticleDto> GetAsync(Guid projectGuid, int articleId);

        /// <summary>
        /// Two overloads share this route; only this one sets the bearer header.
        /// includeAllProperties defaults to true, so callers must pass false to send it as false.
        /// </summary>
        [Post("/api/articles/{projectGuid}/latest?includeAllProperties={includeAllProperties}")]
        Task<BomArticleOverviewDto> GetLatestAsync([Authorize("Bearer")] string token, Guid projectGuid, [Body] BomArticleFilterDto filter, bool includeAllProperties=true);

        [Post("/api/articles/{projectGuid}/latest?includeAllProperties={includeAllProperties}")]
        Task<BomArticleOverviewDto> GetLatestAsync(Guid projectGuid, [Body] BomArticleFilterDto filter, bool includeAllProperties = true);

        /// <summary>
        /// PATCH sends the whole BomArticleDto as the body; which fields the server applies is not
        /// decided here.
        /// </summary>
        [Patch("/api/articles/{projectGuid}/{articleId}")]
        Task<BomArticleDto> UpdateSpecialInfoAsync(Guid projectGuid, int articleId, [Body] BomArticleDto bomArticle);

        /// <summary>
        /// assemblyTypeName is marked [Query], so it is URL-encoded into the query string instead
        /// of the path.
        /// </summary>
        [Get("/api/articles/{projectGuid}/getByAssembly")]
        Task<List<BomArticleDto>> GetByAssemblyAsync([Authorize("Bearer")] string token,Guid projectGuid,[Query] string assemblyTypeName);

        [Post("/api/articles/{projectGuid}/action")]
        Task<List<BomArticleDto>> GetActionArticlesAsync(Guid projectGuid, [Body] BomArticleFilterDto filter);
    }
}
