/*
 * Request setting a guest's referrer, carried as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class SetReferrerRequest : RawJsonContent
    {
    }
}
