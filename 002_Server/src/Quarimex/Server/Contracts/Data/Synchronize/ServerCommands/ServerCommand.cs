/*
 * One server command: its type as a string, a message, an optional revision, and its parameters as
 * JSON text.
 */
namespace Quarimex.Server.Contracts.Data.Synchronize.ServerCommands
{
    public class ServerCommand
    {
        public string Type { get; set; }
        public string Message { get; set; }
        public long? Revision { get; set; }
        public string CommandParametersJson { get; set; }
    }
}
