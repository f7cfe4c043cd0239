/*
 * Authorize request carried as raw JSON through RawJsonContent.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class AuthorizeRequest : RawJsonContent
    {
    }
}
