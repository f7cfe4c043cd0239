/*
 * Collects every file under each user's CashServer Synchronization folder, whatever its date.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class FrontSynchronizationCollector : AppFolderCollector
    {
        public FrontSynchronizationCollector() : base("CashServer", "Synchronization", "*", false) { }
    }
}
