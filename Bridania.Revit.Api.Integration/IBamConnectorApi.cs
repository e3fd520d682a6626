/*
 * Refit contract for two GET calls, keyed by project and schedule, that each report success as a
 * bool.
 */
using System;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    public interface IBamConnectorApi
    {
        /// <summary>
        /// isPrefabNumberRequested is not in the route template, so Refit appends it as a query
        /// parameter.
        /// </summary>
        [Get("/api/bam-connectors/{projectGuid}/request-assembly-numbers/{scheduleId}")]
        Task<bool> RequestPrefabNumbersAsync(Guid projectGuid, int scheduleId,
            bool isPrefabNumberRequested);

        [Get("/api/bam-connectors/{projectGuid}/get-sgtin/{scheduleId}")]
        Task<bool> GetSGtinAsync(Guid projectGuid, int scheduleId);
    }
}
