/*
 * Collects every file under each user's RMS config folder, whatever its date.
 */
namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    public sealed class BackOfficeConfigsCollector : AppFolderCollector
    {
        public BackOfficeConfigsCollector() : base("RMS", "config", "*", false) { }
    }
}
