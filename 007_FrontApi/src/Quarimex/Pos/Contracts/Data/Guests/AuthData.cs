/*
 * Guest identification data as raw JSON, used by TryFindGuest and GetReferrerInfo.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class AuthData : RawJsonContent
    {
    }
}
