/*
 * Prepares NHibernate at start-up: SubstituteLogManager routes NHibernate logging to log4net, and
 * Configure runs database setup on a pool thread, taking its services from the global service
 * locator. The order matters: the database must exist before SchemaUpdate connects, and the
 * session manager is flagged initialized only after the schema step succeeds.
 */
using System.Threading;
using System.Threading.Tasks;
using CommonServiceLocator;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate.DAL;
using jalneLio.Common.Logging;
using NHibernate;
using NHibernate.Tool.hbm2ddl;

namespace jalneLio.Common.PC.Config
{
    public static class ConfigurationHelper
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(ConfigurationHelper));

        /// <summary>
        /// NHibernate writes its log through log4net.
        /// </summary>
        public static void SubstituteLogManager()
        {
            LoggerProvider.SetLoggersFactory(new Log4NetLoggerFactory());
        }

        /// <summary>
        /// Makes the database ready: creates it if missing, then creates or updates the schema.
        /// </summary>
        public static Task Configure(CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                var locator = ServiceLocator.Current;
                locator.GetInstance<IVendorSpecificFactory>().GetDbInitializer().InitializeDatabase();
                // Cancellation is checked only before the task starts and here; a running
                // initializer or schema update is not interrupted.
                cancellationToken.ThrowIfCancellationRequested();
                // Execute(false, true) prints no script and applies the changes; SchemaUpdate adds
                // missing tables and columns but drops none.
                new SchemaUpdate(locator.GetInstance<NHibernate.Cfg.Configuration>()).Execute(false, true);
                locator.GetInstance<HibernateSessionManager>().DatabaseInitialized = true;
                Log.Info("Database schema is ready.");
            }, cancellationToken);
        }
    }
}
