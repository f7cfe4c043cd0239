/*
 * Abort request whose body is kept as raw JSON text.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class AbortRequest : RawJsonContent
    {
    }
}
