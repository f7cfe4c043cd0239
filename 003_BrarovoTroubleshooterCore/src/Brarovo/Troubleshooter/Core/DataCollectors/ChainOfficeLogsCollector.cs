/*
 * Collects files from each user's Chain Logs folder written within the requested days.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class ChainOfficeLogsCollector : AppFolderCollector
    {
        public ChainOfficeLogsCollector() : base("Chain", "Logs", "*", true) { }
    }
}
