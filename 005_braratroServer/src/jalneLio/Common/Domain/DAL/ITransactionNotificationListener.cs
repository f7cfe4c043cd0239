/*
 * Callbacks after a named transaction is committed or rolled back, with its session.
 */
using NHibernate;

namespace jalneLio.Common.Domain.DAL
{
    public interface ITransactionNotificationListener
    {
        void AfterCommit(ISession session, string transactionName);

        void AfterRollback(ISession session, string transactionName);
    }
}
