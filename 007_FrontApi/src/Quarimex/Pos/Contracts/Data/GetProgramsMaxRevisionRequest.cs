/*
 * Empty request: asking for the highest revision needs no input.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class GetProgramsMaxRevisionRequest
    {
    }
}
