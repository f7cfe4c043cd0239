/*
 * Request with no members, unlike the raw-JSON requests, so it carries nothing.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class DeleteProgramsRequest
    {
    }
}
