/*
 * Refit contract that stores assembly actions for a project and reads them back by assembly type
 * ids.
 */
using Refit;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface IAssemblyActionApi
    {
        /// <summary>
        /// The token becomes a Bearer Authorization header, projectGuid fills the route,
        /// assemblyTypeName goes to the query string, and the action list is the JSON body.
        /// </summary>
        [Post("/api/assembly-action/{projectGuid}")]
        Task<bool> AddAsync([Authorize("Bearer")] string token, Guid projectGuid, [Query] string assemblyTypeName, [Body] List<AssemblyActionDto> assemblyActions);

        [Post("/api/assembly-action/{projectGuid}/get-by-assembly-ids")]
        Task<List<AssemblyActionDto>> GetByAssemblyIdsAsync(Guid projectGuid, [Body] HashSet<int> assemblyTypeIds);
    }
}
