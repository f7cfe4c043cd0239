/*
 * Pairs a session with its async and read-only flags, the id of the thread that created it and a
 * sequential id unique within the process; Dispose disposes the session.
 */
using System;
using System.Globalization;
using System.Threading;
using NHibernate;

namespace jalneLio.Common.Hibernate.DAL
{
    /// <summary>
    /// Открытая сессия HibernateSessionManager и глубина вложенных транзакционных вызовов в ней.
    /// </summary>
    public sealed class SessionContext : IDisposable
    {
        private static long lastId;

        public SessionContext(ISession session, bool isAsync, bool isReadOnly)
        {
            Session = session;
            IsAsync = isAsync;
            IsReadOnly = isReadOnly;
            SourceThreadId = Thread.CurrentThread.ManagedThreadId;
            // Interlocked keeps the ids unique when contexts are created on several threads at
            // once; the first id is 1.
            IdAsString = Interlocked.Increment(ref lastId).ToString(CultureInfo.InvariantCulture);
        }

        public ISession Session { get; }

        public bool IsAsync { get; }

        public bool IsReadOnly { get; }

        public int SourceThreadId { get; }

        public string IdAsString { get; }

        /// <summary>
        /// This class never changes the count itself; callers track nesting here, and
        /// IsMainTransaction reads it.
        /// </summary>
        public int TransactionsCount { get; set; }

        /// <summary>Внешний вызов, который открывает и завершает транзакцию сессии.</summary>
        public bool IsMainTransaction => TransactionsCount == 1;

        public void Dispose()
        {
            Session.Dispose();
        }
    }
}
