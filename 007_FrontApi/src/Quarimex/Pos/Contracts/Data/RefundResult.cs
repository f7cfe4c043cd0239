/*
 * Refund answer of Refund and RefundExternal, as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class RefundResult : RawJsonContent
    {
    }
}
