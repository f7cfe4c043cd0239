/*
 * Declares a call that tries to apply a new resync interval in seconds and reports success as a
 * bool.
 */
namespace Quarimex.Common
{
	public interface ITimeResynchronizer
	{
		bool TryApplyIntervalChange(int resyncIntervalInSeconds);
	}
}
