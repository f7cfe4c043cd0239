/*
 * Manages the working PostgreSQL database named in one connection string, which is parsed once
 * into builder. InitializeDatabase creates the database if pg_database lacks it, then connects to
 * that database and ensures the revision sequence exists. RecreateWorkingDb empties this process's
 * connection pools, force-drops the database and runs InitializeDatabase again. BackupDatabase
 * runs the external pg_dump tool against the same host, port and user. Server-level statements go
 * through OpenServerConnection, which connects to the postgres database instead.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;
using Npgsql;

namespace jalneLio.Common.Hibernate.PostgreSql
{
    public class PostgreSqlDbInitializer : DbInitializer
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(PostgreSqlDbInitializer));

        private readonly NpgsqlConnectionStringBuilder builder;

        public PostgreSqlDbInitializer(string connectionString)
        {
            builder = new NpgsqlConnectionStringBuilder(connectionString);
        }

        private string DatabaseName => builder.Database;

        /// <summary>
        /// The name can't be a query parameter in CREATE or DROP DATABASE, so it is quoted as an
        /// identifier. Embedded quotes are doubled, so my"db becomes "my""db", and the case is kept
        /// as written.
        /// </summary>
        private string QuotedDatabaseName => "\"" + DatabaseName.Replace("\"", "\"\"") + "\"";

        public override void InitializeDatabase()
        {
            // PostgreSQL's CREATE DATABASE has no IF NOT EXISTS, so existence is checked first.
            if (!DatabaseExists())
            {
                Log.Info($"Creating database {DatabaseName}.");
                ExecuteOnServer($"CREATE DATABASE {QuotedDatabaseName}");
            }
            // Connects with the original string, to the working database itself, because the
            // sequence belongs to that database.
            using (var connection = new NpgsqlConnection(builder.ConnectionString))
            {
                connection.Open();
                // IF NOT EXISTS lets this run on every start without failing when the sequence is
                // already there.
                using (var command = new NpgsqlCommand($"CREATE SEQUENCE IF NOT EXISTS {Domain.BO.DB.RevisionGenerator.RevisionGenerator.SequenceName}", connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        public override void RecreateWorkingDb()
        {
            Log.Warn($"Recreating database {DatabaseName}.");
            // Pooled connections from this process would otherwise stay open on the database. WITH
            // (FORCE) also ends other sessions still connected.
            NpgsqlConnection.ClearAllPools();
            ExecuteOnServer($"DROP DATABASE IF EXISTS {QuotedDatabaseName} WITH (FORCE)");
            InitializeDatabase();
        }

        /// <summary>
        /// Копия в формате pg_dump custom (восстанавливается pg_restore).
        /// </summary>
        public override string BackupDatabase(string folder)
        {
            // Returns null with no file when there is nothing to back up.
            if (!DatabaseExists())
            {
                return null;
            }
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder,
                $"{DatabaseName}_{DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture)}.backup");

            // --no-password makes pg_dump fail instead of waiting for a prompt. The password is
            // passed through PGPASSWORD in the child's environment rather than on the command
            // line.
            var startInfo = new ProcessStartInfo("pg_dump",
                $"--format=custom --file=\"{file}\" --host={builder.Host} --port={builder.Port} --username=\"{builder.Username}\" --no-password \"{DatabaseName}\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            if (!string.IsNullOrEmpty(builder.Password))
            {
                startInfo.EnvironmentVariables["PGPASSWORD"] = builder.Password;
            }

            Log.Info($"Backing up database {DatabaseName} to {file}.");
            using (var process = Process.Start(startInfo))
            {
                // Both redirected streams are read to the end before WaitForExit, so the child is
                // not left writing into an unread pipe. Stdout is discarded and stderr goes into
                // the exception text.
                var error = process.StandardError.ReadToEnd();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException($"pg_dump of {DatabaseName} failed ({process.ExitCode}): {error}");
                }
            }
            return file;
        }

        private bool DatabaseExists()
        {
            using (var connection = OpenServerConnection())
            using (var command = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = @name", connection))
            {
                command.Parameters.AddWithValue("name", DatabaseName);
                // ExecuteScalar gives null when no row matches the name.
                return command.ExecuteScalar() != null;
            }
        }

        private void ExecuteOnServer(string sql)
        {
            using (var connection = OpenServerConnection())
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Подключение к служебной базе postgres (без пула, чтобы не держать сервер).</summary>
        private NpgsqlConnection OpenServerConnection()
        {
            // Keeps host, port and credentials but switches to the postgres database. A database
            // can't be dropped while this connection is open on it. The caller owns the returned
            // open connection and disposes it.
            var serverBuilder = new NpgsqlConnectionStringBuilder(builder.ConnectionString)
            {
                Database = "postgres",
                Pooling = false
            };
            var connection = new NpgsqlConnection(serverBuilder.ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
