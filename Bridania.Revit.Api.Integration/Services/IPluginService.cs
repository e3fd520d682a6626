/*
 * Refit contract for one POST that sends the plugin environment as the body and returns version
 * information, with the interface-level Bearer header on the request.
 */
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.AddIn.V5.Services
{

    [Headers("Authorization: Bearer")]
    public interface IPluginService
    {
        [Post("/api/Plugin/CheckVersion")]
        Task<PluginVersionInfoDto> CheckVersion([Body] PluginEnvironmentDto pluginEnvironment);
        
        
    }
}
