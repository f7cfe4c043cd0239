/*
 * Builds an NHibernate Configuration in layers: the optional configuration file first, then the
 * vendor's own settings, then the connection string and command timeout.
 */
using System.Globalization;
using jalneLio.Common.Domain.DAL;
using NHibernate.Cfg;

namespace jalneLio.Common.Hibernate
{
    public static class HibernateConfigCreator
    {
        /// <summary>
        /// Конфигурация NHibernate: файл hibernate-configuration (если указан), настройки СУБД, строка подключения и таймаут команд.
        /// </summary>
        public static Configuration Create(string sessionFactoryConfigPath, int commandTimeout,
            IVendorSpecificFactory vendorSpecificFactory, string connectionString)
        {
            var cfg = new Configuration();
            if (!string.IsNullOrEmpty(sessionFactoryConfigPath))
            {
                cfg.Configure(sessionFactoryConfigPath);
            }
            vendorSpecificFactory.ConfigureHibernate(cfg);
            // Environment here is NHibernate.Cfg.Environment, the property-name constants. These
            // two values are set last, so they replace whatever the file gave for the same
            // properties.
            cfg.SetProperty(Environment.ConnectionString, connectionString);
            cfg.SetProperty(Environment.CommandTimeout, commandTimeout.ToString(CultureInfo.InvariantCulture));
            return cfg;
        }
    }
}
