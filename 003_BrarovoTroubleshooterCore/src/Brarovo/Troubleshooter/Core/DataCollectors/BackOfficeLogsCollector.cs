/*
 * Collects files from each user's RMS Logs folder written within the requested days.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class BackOfficeLogsCollector : AppFolderCollector
    {
        public BackOfficeLogsCollector() : base("RMS", "Logs", "*", true) { }
    }
}
