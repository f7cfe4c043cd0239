/*
 * Pay request whose JSON body passes through unchanged.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class PayRequest : RawJsonContent
    {
    }
}
