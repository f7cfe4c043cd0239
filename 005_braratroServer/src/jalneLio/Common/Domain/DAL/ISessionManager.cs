/*
 * Gives the current NHibernate session if one is open, and runs actions or functions inside a
 * transaction.
 */
using System;
using NHibernate;

namespace jalneLio.Common.Domain.DAL
{
    public interface ISessionManager
    {
        bool TryGetCurrentSession(out ISession currentSession);

        void RunTransacted(Action<ISession> action);

        TResult CallTransacted<TResult>(Func<ISession, TResult> func);
    }
}
