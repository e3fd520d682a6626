/*
 * Refit contract for a project's assembly templates, addressed by project guid and template id;
 * one POST both adds and updates.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.Api.Integration
{
    public interface IBomAssemblyTemplateApi
    {
        [Post("/api/projects/{guid}/assembly-templates")]
        Task<bool> AddOrUpdateAsync(Guid guid, [Body] AssemblyTemplateDto assemblyTemplateDto);
        [Delete("/api/projects/{guid}/assembly-templates/{id}")]
        Task<bool> DeleteAsync(Guid guid,int id);
        /// <summary>
        /// Three GetAsync overloads exist: this one and the next share a route and differ only in
        /// sending a bearer token, while the guid-only one lists all templates.
        /// </summary>
        [Get("/api/projects/{guid}/assembly-templates/{id}")]
        Task<AssemblyTemplateDto> GetAsync(Guid guid, int id);
        [Get("/api/projects/{guid}/assembly-templates/{id}")]
        Task<AssemblyTemplateDto> GetAsync([Authorize("Bearer")] string token,Guid guid , int id);
        [Get("/api/projects/{guid}/assembly-templates")]
        Task<IEnumerable<BomAssemblyTemplateDto>> GetAsync(Guid guid);
    }
}
