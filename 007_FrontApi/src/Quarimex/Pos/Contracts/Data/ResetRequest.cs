/*
 * Reset request whose JSON body is kept as sent.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class ResetRequest : RawJsonContent
    {
    }
}
