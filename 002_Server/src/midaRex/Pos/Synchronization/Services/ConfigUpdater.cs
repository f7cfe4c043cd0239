using jalneLio.Common.Hibernate;
using jalneLio.Common.Logging;
using midaRex.Pos.Common.Config;
using NHibernate;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO;

namespace midaRex.Pos.Synchronization.Services
{
    /// <summary>
    /// Keeps the WCF mode in the config overrides (read at the next start) and in the stored POS settings.
    /// </summary>
    public class ConfigUpdater : IConfigUpdater
    {
        /// <summary>
        /// Without the override write, the stored settings are left alone as well, so the two
        /// places do not disagree.
        /// </summary>
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(ConfigUpdater));

        public void UpdateUseWcf(ISession session, bool useWcf)
        {
            if (!ConfigUtils.OverrideConfigValue("useWcf", useWcf, Log))
            {
                return;
            }
            var settings = session.TryGetSingleton<PosSettings>();
            // With no PosSettings yet, only the override holds the new mode.
            if (settings != null)
            {
                settings.UseWcf = useWcf;
                Repositories.PosSettings.Update(session, settings);
            }
        }

        public void SaveUseWcfBeforeRestart(bool useWcfBeforeRestart)
        {
            ConfigUtils.OverrideConfigValue("useWcfBeforeRestart", useWcfBeforeRestart, Log);
        }
    }
}
