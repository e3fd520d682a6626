/*
 * Refit contract for signing in and fetching the current user; both return IApiResponse, so an
 * error status comes back as a response to inspect instead of an exception.
 */
using System.Threading.Tasks;
using Refit;
using Bridania.Revit.Dto;


namespace Bridania.Revit.Api.Integration
{
    public interface IAccountApi
    {
        [Post("/api/account/signIn")]
        Task<IApiResponse<UserDto>> SignInAsync(SignInDto signInDto);

        [Get("/api/account")]
        Task<IApiResponse<UserDto>> GetAsync([Authorize("Bearer")] string token);
    }
}
