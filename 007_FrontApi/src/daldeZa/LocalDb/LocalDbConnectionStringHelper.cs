/*
 * Wraps a SQL Server connection string given at construction: GetBuilder parses it into a new
 * builder on each call, and GetInstanceName reads its data source and strips a leading (localdb)\
 * prefix.
 */
using System.Data.Common;
using System.Data.SqlClient;
using jalneLio.Common.Domain.DAL;

namespace daldeZa.LocalDb
{
    /// <summary>
    /// Connection string of a SQL Server LocalDB database: Data Source=(localdb)\InstanceName.
    /// </summary>
    public class LocalDbConnectionStringHelper : IConnectionStringHelper
    {
        private const string LocalDbPrefix = @"(localdb)\";
        private readonly string connectionString;

        public LocalDbConnectionStringHelper(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DbConnectionStringBuilder GetBuilder() => new SqlConnectionStringBuilder(connectionString);

        public string GetInstanceName()
        {
            var dataSource = new SqlConnectionStringBuilder(connectionString).DataSource;
            // The prefix test ignores case, so (LocalDB)\Inst gives Inst; a data source without
            // the prefix, such as a plain server name, comes back unchanged.
            return dataSource.StartsWith(LocalDbPrefix, System.StringComparison.OrdinalIgnoreCase) ? dataSource.Substring(LocalDbPrefix.Length) : dataSource;
        }
    }
}
