/*
 * Collects every file, at any depth, under each user's CashServer EntitiesStorage folder.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class FrontEntitiesCollector : AppFolderCollector
    {
        public FrontEntitiesCollector() : base("CashServer", "EntitiesStorage", "*", false) { }
    }
}
