/*
 * Encrypt turns data into a token string, and DecryptAndCheck reads one back.
 */
namespace daldeZa.Auth.Security
{
    public interface IAccessTokenService<in TData, out TToken>
    {
        string Encrypt(TData data);

        TToken DecryptAndCheck(string token);
    }
}
