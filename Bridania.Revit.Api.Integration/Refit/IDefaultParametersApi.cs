/*
 * Refit contract for one authenticated GET of the default BIM parameters, with the token sent as
 * the Authorization header.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Api.IntegrationRefitInternalGenerated;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    [Preserve(AllMembers = true)]
    [Obsolete("This functionality is not needed anymore.")]
    public interface IDefaultParametersApi
    {
        [Get("/api/defaultbimparameters")]
        Task<IEnumerable<DefaultParameterDto>> Get([Authorize]string token);
    }
}
