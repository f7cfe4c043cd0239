/*
 * Combo product price request as raw JSON, also an IPosCachedRequest.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class GetComboProductPriceRequest : RawJsonContent, IPosCachedRequest
    {
    }
}
