/*
 * Request removing all coupons from an order, as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class UnbindAllCouponsFromOrderRequest : RawJsonContent
    {
    }
}
