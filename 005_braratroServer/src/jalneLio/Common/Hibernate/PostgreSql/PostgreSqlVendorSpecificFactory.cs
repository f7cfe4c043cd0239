/*
 * Supplies the PostgreSQL parts behind IVendorSpecificFactory from one connection string. Each
 * getter returns a new helper or initializer. ConfigureHibernate sets the dialect and the Npgsql
 * driver, and HibernateConfigCreator calls it before setting the connection string itself.
 */
using jalneLio.Common.Domain.DAL;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;

namespace jalneLio.Common.Hibernate.PostgreSql
{
    /// <summary>
    /// Рабочая база POS-сервера в PostgreSQL (Npgsql).
    /// </summary>
    public class PostgreSqlVendorSpecificFactory : IVendorSpecificFactory
    {
        private readonly string connectionString;

        public PostgreSqlVendorSpecificFactory(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public IConnectionStringHelper GetConnectionStringHelper()
        {
            return new PostgreSqlConnectionStringHelper(connectionString);
        }

        public DbInitializer GetDbInitializer()
        {
            return new PostgreSqlDbInitializer(connectionString);
        }

        public void ConfigureHibernate(Configuration cfg)
        {
            // Types are given by assembly-qualified name, which NHibernate resolves when it builds
            // the session factory.
            cfg.SetProperty(Environment.Dialect, typeof(PostgreSQL83Dialect).AssemblyQualifiedName);
            cfg.SetProperty(Environment.ConnectionDriver, typeof(NpgsqlDriver).AssemblyQualifiedName);
        }
    }
}
