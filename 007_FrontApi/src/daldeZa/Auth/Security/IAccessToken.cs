/*
 * Empty marker interface, extended by ITerminalAccessToken along with IAccessTokenData.
 */
namespace daldeZa.Auth.Security
{
    public interface IAccessToken
    {
    }
}
