/*
 * Refit client that reads the names of ignored families, authorized by a bearer token argument.
 */
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface IIgnoredFamilyApi
    {
        [Get("/api/ignored-families/names")]
        Task<IEnumerable<string>> GetNamesAsync(
            [Authorize("Bearer")] string token);
    }
}
