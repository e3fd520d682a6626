/*
 * Refit client contract that posts a set of article numbers for one project and receives a
 * dictionary keyed by string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;

namespace Bridania.Revit.Api.Integration
{
    public interface IBelvodorCatalogApi
    {
        [Post("/api/belvodor-catalog/{projectGuid}/get-by-article-numbers")]
        Task<Dictionary<string, string>> GetByArticleNumbersAsync(
            Guid projectGuid,
            [Body] HashSet<string> articleNumbers);
    }
}
