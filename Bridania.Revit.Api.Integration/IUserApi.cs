/*
 * Refit client that searches users by text, sent under the query key searchtext.
 */
using Refit;
using Bridania.Revit.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bridania.Revit.Api.Integration
{
    public interface IUserApi
    {
        [Get("/api/user?searchtext={searchText}")]
        Task<IEnumerable<UserDto>> GetAsync(string searchText);
    }
}
