/*
 * Collects files from each user's ChainServer Logs folder written within the requested days.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class ChainServerLogsCollector : AppFolderCollector
    {
        public ChainServerLogsCollector() : base("ChainServer", "Logs", "*", true) { }
    }
}
