using System;

namespace jalneLio.Common.Hibernate
{
    /// <summary>
    /// Откат транзакции упал после ошибки в ней: несёт обе ошибки.
    /// </summary>
    public class AggregateHibernateException : AggregateException
    {
        public AggregateHibernateException(Exception rollbackException, Exception sourceException)
            : base($"Rollback failed: {rollbackException.Message} (after: {sourceException.Message})", rollbackException, sourceException)
        {
        }
    }
}
