/*
 * Programs to save, each ExternalProgramData keeping its own JSON.
 */
using System.Collections.Generic;

namespace Quarimex.Pos.Contracts.Data
{
    public class SaveProgramsRequest
    {
        public List<ExternalProgramData> Programs { get; set; }
    }
}
