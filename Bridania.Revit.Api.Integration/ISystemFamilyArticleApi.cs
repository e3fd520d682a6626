/*
 * Refit client for system family articles and types: an article list that can be narrowed by type
 * name, the types of a category filtered by text, and the family type names that have insulation.
 */
using Refit;
using Bridania.Revit.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface ISystemFamilyArticleApi
    {
        [Get("/api/system-family-articles?typeName={typeName}")]
        Task<List<BomSystemFamilyArticleDto>> GetAsync(string typeName = null);

        [Get("/api/system-family-articles/GetTypesByCategory/{category}?filterText={filterText}")]
        Task<List<BomSystemFamilyTypeDto>> GetTypesByCategoryAsync(string category, string filterText);

        [Get("/api/system-family-articles/GetFamilyTypesWithInsulation")]
        Task<IEnumerable<string>> GetFamilyTypesWithInsulationAsync([Authorize("Bearer")] string token);
    }
}
