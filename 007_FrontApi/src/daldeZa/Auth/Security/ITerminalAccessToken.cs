/*
 * Serves as both token and token data, adding a TerminalId string.
 */
namespace daldeZa.Auth.Security
{
    public interface ITerminalAccessToken : IAccessToken, IAccessTokenData
    {
        string TerminalId { get; }
    }
}
