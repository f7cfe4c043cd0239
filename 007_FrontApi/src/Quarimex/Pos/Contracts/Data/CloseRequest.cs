/*
 * Close request, kept as the JSON text the front sent.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class CloseRequest : RawJsonContent
    {
    }
}
