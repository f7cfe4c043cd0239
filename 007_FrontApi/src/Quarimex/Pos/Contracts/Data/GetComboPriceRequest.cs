/*
 * Combo price request, kept as raw JSON and also marked IPosCachedRequest.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class GetComboPriceRequest : RawJsonContent, IPosCachedRequest
    {
    }
}
