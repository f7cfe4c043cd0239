/*
 * Empty marker interface: it declares no members for implementers.
 */
namespace jalneLio.Common
{
    public interface IBlockedNotificationFlags
    {
    }
}
