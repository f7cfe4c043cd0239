/*
 * Answer of GetExternalProgramsMaxRevision: a single long value, MaxRevision.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class GetProgramsMaxRevisionResponse
    {
        public long MaxRevision { get; set; }
    }
}
