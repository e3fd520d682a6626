/*
 * A user's integer Id, Token string, UserLabel text and whether sign-in used SSO.
 */
namespace Bridania.Revit.Dto
{
    public sealed class UserDto
    {
        public int Id { get; set; }
        public string Token { get; set; }
        public string UserLabel { get; set; }
        public bool IsSsoSignIn { get; set; }
    }
}
