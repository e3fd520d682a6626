/*
 * Refit client for a project's user memberships, addressed by project guid and, for update and
 * delete, by a numeric membership id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomProjectUserApi
    {
        [Post("/api/projects/{guid}/users")]
        Task<BomProjectUserDto> AddAsync(Guid guid, BomProjectUserDto projectUserDto);

        [Patch("/api/projects/{guid}/users/{id}")]
        Task UpdateAsync(Guid guid, int id, BomProjectUserDto projectUserDto);

        /// <summary>
        /// Takes only the project guid, with no membership id or body, unlike the per-id update
        /// above.
        /// </summary>
        [Patch("/api/projects/{guid}/users")]
        Task<bool> UpdateFavoriteAsync(Guid guid);

        [Delete("/api/projects/{guid}/users/{id}")]
        Task DeleteAsync(Guid guid, int id);

        [Get("/api/projects/{guid}/users")]
        Task<IEnumerable<BomProjectUserDto>> GetAsync(Guid guid);
    }
}
