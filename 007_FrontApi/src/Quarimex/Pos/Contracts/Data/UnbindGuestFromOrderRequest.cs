/*
 * Request removing the guest from an order, as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class UnbindGuestFromOrderRequest : RawJsonContent
    {
    }
}
