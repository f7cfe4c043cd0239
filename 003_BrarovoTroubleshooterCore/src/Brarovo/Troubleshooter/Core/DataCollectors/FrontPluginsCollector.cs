/*
 * Collects every file under each user's CashServer PluginConfigs folder, whatever its date.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class FrontPluginsCollector : AppFolderCollector
    {
        public FrontPluginsCollector() : base("CashServer", "PluginConfigs", "*", false) { }
    }
}
