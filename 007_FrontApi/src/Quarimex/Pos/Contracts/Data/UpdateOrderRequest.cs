/*
 * Order update request whose JSON passes through unchanged.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class UpdateOrderRequest : RawJsonContent
    {
    }
}
