/*
 * Wallets request for a guest, passed through as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class UserWalletsRequest : RawJsonContent
    {
    }
}
