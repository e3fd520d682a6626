/*
 * Refit client that uploads a compressed quick scan as bytes for a project and gets back an
 * integer, then fetches a quick scan by id with an article filter.
 */
using System;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomQuickScanApi
    {
        [Post("/api/projects/{guid}/quick-scans")]
        Task<int> AddAsync([Authorize("Bearer")] string token, byte[] compressedQuickScan, Guid guid);

        [Post("/api/projects/{guid}/quick-scans/{id}")]
        Task<BomQuickScanDto> GetAsync(Guid guid, int id, BomArticleFilterDto filter);
    }
}
