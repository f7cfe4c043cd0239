/*
 * Collects all files under each user's CashServer EventsStorage folder, whatever their write date.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class FrontEventsAndTransactionsCollector : AppFolderCollector
    {
        public FrontEventsAndTransactionsCollector() : base("CashServer", "EventsStorage", "*", false) { }
    }
}
