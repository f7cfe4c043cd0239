/*
 * Answer of SaveExternalPrograms: one long revision number.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class SaveProgramsResponse
    {
        public long Revision { get; set; }
    }
}
