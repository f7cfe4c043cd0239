/*
 * External refund request, kept as raw JSON text.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class RefundExternalRequest : RawJsonContent
    {
    }
}
