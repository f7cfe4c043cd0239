/*
 * A contract for saving external programs, deleting all of them and reading their highest
 * revision.
 */
using Quarimex.Pos.Contracts.Data;

namespace midaRex.Pos.Common.Services
{
    public interface IProgramsService
    {
        SaveProgramsResponse Save(SaveProgramsRequest request);

        DeleteProgramsResponse DeleteAllPrograms();

        GetProgramsMaxRevisionResponse GetMaxRevision();
    }
}
