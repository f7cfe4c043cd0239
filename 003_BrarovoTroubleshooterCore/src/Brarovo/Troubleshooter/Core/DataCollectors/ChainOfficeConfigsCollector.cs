/*
 * Collects every file under each user's Chain config folder, whatever its date.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class ChainOfficeConfigsCollector : AppFolderCollector
    {
        public ChainOfficeConfigsCollector() : base("Chain", "config", "*", false) { }
    }
}
