/*
 * Refit client that fetches all default parameters, passing the given token as a bearer
 * Authorization header.
 */
using Refit;
using Bridania.Revit.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface IDefaultParametersApi
    {
        [Get("/api/defaultparameters")]
        Task<IEnumerable<DefaultParameterDto>> Get([Authorize("Bearer")] string token);
    }
}
