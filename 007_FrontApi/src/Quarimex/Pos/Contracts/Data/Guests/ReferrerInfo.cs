/*
 * Referrer answer of SetReferrer and GetReferrerInfo, held as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class ReferrerInfo : RawJsonContent
    {
    }
}
