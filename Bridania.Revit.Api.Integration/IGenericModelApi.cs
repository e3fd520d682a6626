/*
 * Refit client for generic models looked up by serial number, plus a distinct listing, and the
 * image call returns raw bytes. The shared header supplies only the Bearer scheme, so the token
 * has to come from the client's authorization setup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Api.Integration
{
    [Headers("Authorization: Bearer")]
    public interface IGenericModelApi
    {
        [Get("/api/GenericModel/GetGenericModelBySerialNumber?serialNumber={serialNumber}")]
        Task<GenericModelDto> GetGenericModelBySerialNumber(string serialNumber);

        [Get("/api/GenericModel/GetDistinctGenericModels")]
        Task<IEnumerable<GenericModelDto>> GetDistinctGenericModels();

        [Get("/api/GenericModel/GetModelImage?serialNumber={serialNumber}")]
        Task<byte[]> GetGenericModelImage(string serialNumber);
    }
}
