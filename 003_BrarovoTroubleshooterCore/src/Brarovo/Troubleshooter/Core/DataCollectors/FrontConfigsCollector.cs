/*
 * Collects only the top-level .xml files of each user's CashServer application folder.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class FrontConfigsCollector : AppFolderCollector
    {
        public FrontConfigsCollector() : base("CashServer", "", "*.xml", false) { }
    }
}
