/*
 * Gives the stored PostgreSQL connection string as a builder. Each GetBuilder call parses it again
 * into a new NpgsqlConnectionStringBuilder, so callers can change their copy without affecting
 * others.
 */
using System.Data.Common;
using jalneLio.Common.Domain.DAL;
using Npgsql;

namespace jalneLio.Common.Hibernate.PostgreSql
{
    public class PostgreSqlConnectionStringHelper : IConnectionStringHelper
    {
        private readonly string connectionString;

        public PostgreSqlConnectionStringHelper(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DbConnectionStringBuilder GetBuilder()
        {
            return new NpgsqlConnectionStringBuilder(connectionString);
        }
    }
}
