/*
 * The POS server's outcome for the commands it processed: an error with its type, or the result of
 * a logs or database upload, with each factory filling only one of these.
 */
namespace Quarimex.Server.Contracts.Data.Synchronize.PosToMain
{
    /// <summary>
    /// The POS server's answer to the server commands it processed.
    /// </summary>
    public class CommandsResponse
    {
        public enum CommandsErrorType
        {
            None,
            Unknown
        }

        public string Error { get; set; }
        /// <summary>
        /// Defaults to None, the enum's first member, so every factory except CreateError leaves
        /// None here.
        /// </summary>
        public CommandsErrorType ErrorType { get; set; }
        public UploadedLogs UploadedLogs { get; set; }
        public UploadedDatabase UploadedDatabase { get; set; }

        public static CommandsResponse Create() => new CommandsResponse();

        public static CommandsResponse Create(UploadedLogs uploadedLogs) => new CommandsResponse { UploadedLogs = uploadedLogs };

        public static CommandsResponse Create(UploadedDatabase uploadedDatabase) => new CommandsResponse { UploadedDatabase = uploadedDatabase };

        public static CommandsResponse CreateError(string error, CommandsErrorType errorType) => new CommandsResponse { Error = error, ErrorType = errorType };
    }
}
