/*
 * Authorize answer, passed back to the front as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class AuthorizeResult : RawJsonContent
    {
    }
}
