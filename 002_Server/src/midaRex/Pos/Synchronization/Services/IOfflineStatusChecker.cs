/*
 * Computes the offline status through a session.
 */
using NHibernate;

namespace midaRex.Pos.Synchronization.Services
{
    public interface IOfflineStatusChecker
    {
        OfflineStatus GetOfflineStatus(ISession session);
    }
}
