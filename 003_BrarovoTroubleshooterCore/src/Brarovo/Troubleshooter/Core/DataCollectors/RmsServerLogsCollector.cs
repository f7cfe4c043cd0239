/*
 * Collects files from each user's Server Logs folder written within the requested days.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class RmsServerLogsCollector : AppFolderCollector
    {
        public RmsServerLogsCollector() : base("Server", "Logs", "*", true) { }
    }
}
