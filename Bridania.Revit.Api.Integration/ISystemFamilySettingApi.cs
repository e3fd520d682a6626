/*
 * Refit client that adds a system family setting from a name and a type dto, then reads all
 * settings or one by integer id.
 */
using Refit;
using Bridania.Revit.Dto.Addin;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface ISystemFamilySettingApi
    {
        /// <summary>
        /// name is a string that does not appear in the route, so Refit sends it in the query
        /// string.
        /// </summary>
        [Post("/api/system-family-settings")]
        Task<bool> AddAsync(string name, SystemFamilyTypeDto systemFamilyType);

        [Get("/api/system-family-settings")]
        Task<IEnumerable<SystemFamilySettingDto>> GetAsync();

        [Get("/api/system-family-settings/{id}")]
        Task<SystemFamilySettingDto> GetAsync(int id);
    }
}
