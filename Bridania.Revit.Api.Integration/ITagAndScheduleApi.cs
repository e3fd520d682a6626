/*
 * Refit client for tags and schedules. One filter object drives both the full listing and the
 * listing of ids, and those ids then fetch file records.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    public interface ITagAndScheduleApi
    {
        [Post("/api/tags-and-schedules/GetAll")]
        Task<BimTagsAndSchedulesDto> GetAllAsync([Body] BimTagAndScheduleFilterDto filter);

        /// <summary>
        /// This is the only call in the contract that takes a bearer token argument.
        /// </summary>
        [Post("/api/tags-and-schedules/GetFilesByIds")]
        Task<IEnumerable<BimTagAndScheduleDto>> GetFilesByIdsAsync([Authorize("Bearer")] string token, [Body] List<int> tagAndScheduleIds);
    
        [Post("/api/tags-and-schedules/GetAllIds")]
        Task<IList<int>> GetAllIdsAsync([Body] BimTagAndScheduleFilterDto filter);
    }
}
