/*
 * Close answer, written back to the caller as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class CloseResult : RawJsonContent
    {
    }
}
