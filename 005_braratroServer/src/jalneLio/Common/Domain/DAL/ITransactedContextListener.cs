/*
 * Hooks around a transacted session context: its start and end, commit, rollback, and the closing
 * of its session.
 */
using jalneLio.Common.Hibernate.DAL;
using NHibernate;

namespace jalneLio.Common.Domain.DAL
{
    public interface ITransactedContextListener
    {
        void OnSessionContextStarted(SessionContext sessionContext);

        void OnCommiting(ISession session);

        void OnRollback(ISession session);

        void OnSessionContextEnded(SessionContext sessionContext);

        void OnSessionClosing(ISession session);
    }
}
