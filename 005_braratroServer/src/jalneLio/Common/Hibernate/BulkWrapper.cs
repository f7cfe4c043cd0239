/*
 * Turns off the session's entity log for the wrapper's lifetime and restores the earlier setting
 * on Dispose, for use in a using block.
 */
using System;
using NHibernate;

namespace jalneLio.Common.Hibernate
{
    /// <summary>
    /// См. HibernateUtil.GetBulkWrapper.
    /// </summary>
    internal sealed class BulkWrapper : IDisposable
    {
        private readonly ISession session;
        private readonly bool entityLogWasEnabled;

        public BulkWrapper(ISession session)
        {
            this.session = session;
            // The returned value is what Dispose puts back.
            entityLogWasEnabled = SessionExtensions.SetEntityLogEnabled(session, false);
        }

        public void Dispose()
        {
            SessionExtensions.SetEntityLogEnabled(session, entityLogWasEnabled);
        }
    }
}
