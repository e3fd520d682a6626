/*
 * Refit contract for project assembly types: saving results, querying by elements, filter or
 * schedule, and handling attached documents and action articles.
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
    public interface IBomAssemblyTypeApi
    {
        /// <summary>
        /// The token becomes a Bearer Authorization header; the result DTO is the body.
        /// </summary>
        [Post("/api/assembly-types/{projectGuid}")]
        Task<bool> AddAsync([Authorize("Bearer")] string token, Guid projectGuid, [Body] BomAssemblyResultDto bomAssemblyResultDto);

        [Post("/api/assembly-types/{projectGuid}/getByElements")]
        Task<BomAssemblyTypesOverviewDto> GetByElementsAsync(Guid projectGuid, [Body] BomArticleFilterDto filter);

        [Get("/api/assembly-types/{projectGuid}/{assemblyTypeId}")]
        Task<BomAssemblyDetailsDto> GetAsync(Guid projectGuid, int assemblyTypeId);

        [Post("/api/assembly-types/{projectGuid}/GetByFilter")]
        Task<BomAssemblyDetailsDto> GetByFilterAsync(Guid projectGuid, [Body] BomArticleFilterDto filter);

        /// <summary>
        /// The filter is the body, and the enum sort type, not being in the route, is appended as a
        /// query parameter.
        /// </summary>
        [Post("/api/assembly-types/{projectGuid}/latest")]
        Task<BomAssemblyTypeOverviewDto> GetLatestAsync(Guid projectGuid, [Body] BaseFilterDto filter, BomAssemblySortType bomAssemblySortType);

        [Get("/api/assembly-types/{projectGuid}/GetBySchedule/{scheduleId}")]
        Task<List<BomAssemblyDetailsDto>> GetByScheduleAsync(Guid projectGuid, int scheduleId);


        /// <summary>
        /// The document bytes are the body, and the assembly is named by assemblyTypeName in the
        /// query.
        /// </summary>
        [Post("/api/assembly-types/{projectGuid}/AddDocument")]
        Task<bool> AddDocumentAsync([Authorize("Bearer")] string token,Guid projectGuid,[Query] string assemblyTypeName,[Body] byte[] compressedDocument);

        /// <summary>
        /// Documents are stored by name but read by numeric assemblyTypeId.
        /// </summary>
        [Get("/api/assembly-types/{projectGuid}/GetDocument/{assemblyTypeId}")]
        Task<DocumentDto> GetDocumentAsync(Guid projectGuid, int assemblyTypeId);

        [Get("/api/assembly-types/{projectGuid}/action/{assemblyTypeId}")]
        Task<List<BomArticleDto>> GetActionArticlesAsync(Guid projectGuid, int assemblyTypeId);
    }
}
