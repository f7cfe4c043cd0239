/*
 * Stores the WCF flag, both now and as it was before a restart.
 */
using NHibernate;

namespace midaRex.Pos.Synchronization.Services
{
    public interface IConfigUpdater
    {
        void UpdateUseWcf(ISession session, bool useWcf);

        void SaveUseWcfBeforeRestart(bool useWcfBeforeRestart);
    }
}
