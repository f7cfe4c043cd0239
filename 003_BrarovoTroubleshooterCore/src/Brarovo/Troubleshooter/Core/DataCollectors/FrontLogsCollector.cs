/*
 * Collects files from each user's CashServer Logs folder written within the requested days.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class FrontLogsCollector : AppFolderCollector
    {
        public FrontLogsCollector() : base("CashServer", "Logs", "*", true) { }
    }
}
