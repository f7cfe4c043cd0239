/*
 * Empty marker interface, also extended by ITerminalAccessToken.
 */
namespace daldeZa.Auth.Security
{
    public interface IAccessTokenData
    {
    }
}
