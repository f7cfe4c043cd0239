/*
 * Creates, drops and backs up the database named by the connection string's initial catalog,
 * running those statements over separate connections to master, while the sequence check runs in
 * the database itself. InitializeDatabase creates the database when DB_ID finds none, then makes
 * sure the revision sequence exists; RecreateWorkingDb drops the database when present and then
 * calls InitializeDatabase. BackupDatabase writes a timestamped .bak file and returns its path, or
 * null when the database is missing.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using jalneLio.Common.Domain.BO.DB.RevisionGenerator;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;

namespace daldeZa.LocalDb
{
    /// <summary>
    /// Creates, recreates and backs up the working database of a SQL Server LocalDB instance (through its master database).
    /// </summary>
    public class LocalDbDbInitializer : DbInitializer
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(LocalDbDbInitializer));

        private readonly SqlConnectionStringBuilder builder;

        public LocalDbDbInitializer(string connectionString)
        {
            builder = new SqlConnectionStringBuilder(connectionString);
        }

        private string DatabaseName => builder.InitialCatalog;

        /// <summary>
        /// Brackets the name and doubles any closing bracket inside it, so a]b becomes [a]]b] and
        /// stays one identifier in the statement text.
        /// </summary>
        private string QuotedDatabaseName => "[" + DatabaseName.Replace("]", "]]") + "]";

        public override void InitializeDatabase()
        {
            if (!DatabaseExists())
            {
                Log.Info($"Creating database {DatabaseName}.");
                ExecuteOnMaster($"CREATE DATABASE {QuotedDatabaseName}");
            }
            using (var connection = new SqlConnection(builder.ConnectionString))
            using (var command = new SqlCommand($"IF OBJECT_ID(N'{RevisionGenerator.SequenceName}', N'SO') IS NULL EXEC(N'CREATE SEQUENCE {RevisionGenerator.SequenceName} AS bigint START WITH 1')", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public override void RecreateWorkingDb()
        {
            Log.Warn($"Recreating database {DatabaseName}.");
            // Empties this process's connection pools so no pooled connection to the old database
            // is handed out again once it is recreated.
            SqlConnection.ClearAllPools();
            if (DatabaseExists())
            {
                // SINGLE_USER WITH ROLLBACK IMMEDIATE rolls back and disconnects other sessions,
                // so DROP DATABASE is not refused for a database in use.
                ExecuteOnMaster($"ALTER DATABASE {QuotedDatabaseName} SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE {QuotedDatabaseName}");
            }
            InitializeDatabase();
        }

        /// <summary>
        /// Full backup (BACKUP DATABASE, restored by RESTORE DATABASE).
        /// </summary>
        public override string BackupDatabase(string folder)
        {
            if (!DatabaseExists())
            {
                return null;
            }
            Directory.CreateDirectory(folder);
            // The name is the database name plus the local time as yyyyMMdd_HHmmss in invariant
            // culture; two backups in the same second share a file, and WITH INIT then overwrites
            // the earlier backup sets.
            var file = Path.Combine(folder, $"{DatabaseName}_{DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture)}.bak");

            Log.Info($"Backing up database {DatabaseName} to {file}.");
            // The path is passed as a parameter; the database name cannot be, so it goes in
            // quoted.
            ExecuteOnMaster($"BACKUP DATABASE {QuotedDatabaseName} TO DISK = @file WITH INIT", new SqlParameter("file", file));
            return file;
        }

        private bool DatabaseExists()
        {
            using (var connection = OpenMasterConnection())
            using (var command = new SqlCommand("SELECT DB_ID(@name)", connection))
            {
                command.Parameters.AddWithValue("name", DatabaseName);
                // DB_ID yields NULL for an unknown name, which ExecuteScalar returns as DBNull.
                return !(command.ExecuteScalar() is DBNull);
            }
        }

        private void ExecuteOnMaster(string sql, params SqlParameter[] parameters)
        {
            using (var connection = OpenMasterConnection())
            using (var command = new SqlCommand(sql, connection) { CommandTimeout = 0 })
            {
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }

        private SqlConnection OpenMasterConnection()
        {
            // Pooling is off so each master connection really closes when disposed instead of
            // staying open in a pool.
            var masterBuilder = new SqlConnectionStringBuilder(builder.ConnectionString) { InitialCatalog = "master", Pooling = false };
            var connection = new SqlConnection(masterBuilder.ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
