/*
 * Result shared by Checkin, UpdateOrder and GetPayments, as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class CheckinResult : RawJsonContent
    {
    }
}
