using System;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Dialect;
using NHibernate.Engine;
using NHibernate.Persister.Entity;

namespace jalneLio.Common.Hibernate
{
    public static class HibernateUtil
    {
        /// <summary>Отбор не удалённых логически сущностей (ILogicallyDeletable).</summary>
        public static ICriterion GetDeletionCriterion()
        {
            return Restrictions.Eq("IsDeleted", false);
        }

        public static bool IsPostgres(ISession session)
        {
            return ((ISessionFactoryImplementor)session.SessionFactory).Dialect is PostgreSQLDialect;
        }

        public static string GetTableNameForType(ISession session, Type entityType)
        {
            var persister = (AbstractEntityPersister)session.SessionFactory.GetClassMetadata(entityType);
            return persister.TableName;
        }

        /// <summary>
        /// Массовая операция в сессии: до Dispose репозитории не пишут в лог каждую сущность.
        /// </summary>
        public static IDisposable GetBulkWrapper(ISession session)
        {
            return new BulkWrapper(session);
        }

        /// <summary>
        /// Именованная блокировка до конца транзакции (SQL Server).
        /// </summary>
        public static void Lock(ISession session, string lockName)
        {
            session.CreateSQLQuery("EXEC sp_getapplock @Resource = :name, @LockMode = 'Exclusive', @LockOwner = 'Transaction'")
                .SetParameter("name", lockName)
                .ExecuteUpdate();
        }
    }
}
