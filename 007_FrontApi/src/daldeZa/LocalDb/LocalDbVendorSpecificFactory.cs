/*
 * Ties one connection string to the LocalDB pieces: each getter returns a new connection string
 * helper or initializer built from it, and ConfigureHibernate names NHibernate's SQL Server 2012
 * dialect and SqlClient driver.
 */
using jalneLio.Common.Domain.DAL;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;

namespace daldeZa.LocalDb
{
    /// <summary>
    /// Working database of the POS server in SQL Server LocalDB (System.Data.SqlClient).
    /// </summary>
    public class LocalDbVendorSpecificFactory : IVendorSpecificFactory
    {
        private readonly string connectionString;

        public LocalDbVendorSpecificFactory(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public IConnectionStringHelper GetConnectionStringHelper() => new LocalDbConnectionStringHelper(connectionString);

        public DbInitializer GetDbInitializer() => new LocalDbDbInitializer(connectionString);

        public void ConfigureHibernate(Configuration cfg)
        {
            // Only dialect and driver are set; this method puts no connection string into cfg.
            cfg.SetProperty(Environment.Dialect, typeof(MsSql2012Dialect).AssemblyQualifiedName);
            cfg.SetProperty(Environment.ConnectionDriver, typeof(SqlClientDriver).AssemblyQualifiedName);
        }
    }
}
