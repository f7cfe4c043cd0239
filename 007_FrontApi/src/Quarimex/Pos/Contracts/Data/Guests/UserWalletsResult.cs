/*
 * Wallets answer for a guest, written back as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class UserWalletsResult : RawJsonContent
    {
    }
}
