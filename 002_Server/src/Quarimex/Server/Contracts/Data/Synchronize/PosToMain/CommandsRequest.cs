/*
 * POS-to-main request for commands, carrying the POS id, login, known commands revision and a
 * CommandsResponse.
 */
using System;

namespace Quarimex.Server.Contracts.Data.Synchronize.PosToMain
{
    public class CommandsRequest
    {
        public Guid PosId { get; set; }
        public string Login { get; set; }
        public long KnownCommandsRevision { get; set; }
        public CommandsResponse Response { get; set; }
    }
}
