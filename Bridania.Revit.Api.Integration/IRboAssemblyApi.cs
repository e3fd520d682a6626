/*
 * Refit client that fetches every RboAssembly record in one GET with no parameters.
 */
using Refit;
using Bridania.Revit.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface IRboAssemblyApi
    {
        [Get("/api/RboAssembly/GetAll")]
        Task<IEnumerable<RboAssemblyDto>> GetAll();
    }
}
