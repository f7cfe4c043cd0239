/*
 * Builds a key list on the database side for joins. The constructor picks a column type from TKey,
 * creates the table under a unique TableName and inserts the keys in parameterized batches.
 * Dispose then drops the table. A temporary table belongs to the connection behind the session, so
 * the queries that use TableName, and the Dispose, must run on the same session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;

namespace jalneLio.Common.Hibernate.Helpers
{
    /// <summary>
    /// Временная таблица (PostgreSQL) с одной колонкой id, заполненная набором идентификаторов; удаляется при Dispose.
    /// </summary>
    public sealed class TempTableWrapper<TKey> : IDisposable where TKey : struct
    {
        private const int IdsPerInsert = 1000;

        private readonly ISession session;

        public TempTableWrapper(ISession session, string name, ISet<TKey> ids)
        {
            this.session = session;
            // The N-format Guid adds 32 hex digits without hyphens, so two instances made with the
            // same name argument still get different tables.
            TableName = $"tmp_{name}_{Guid.NewGuid():N}";
            session.CreateSQLQuery($"CREATE TEMP TABLE {TableName} (id {GetColumnType()})").ExecuteUpdate();

            var allIds = ids.ToArray();
            // With a batch size of 1000, 2500 ids give three INSERTs of 1000, 1000 and 500 rows,
            // each using parameters p0 upward. An empty set leaves the table created but empty.
            for (var start = 0; start < allIds.Length; start += IdsPerInsert)
            {
                var chunk = allIds.Skip(start).Take(IdsPerInsert).ToArray();
                var values = string.Join(",", chunk.Select((_, i) => $"(:p{i})"));
                var insert = session.CreateSQLQuery($"INSERT INTO {TableName} (id) VALUES {values}");
                for (var i = 0; i < chunk.Length; i++)
                {
                    insert.SetParameter("p" + i, chunk[i]);
                }
                insert.ExecuteUpdate();
            }
        }

        public string TableName { get; }

        public void Dispose()
        {
            session.CreateSQLQuery($"DROP TABLE IF EXISTS {TableName}").ExecuteUpdate();
        }

        private static string GetColumnType()
        {
            if (typeof(TKey) == typeof(Guid))
                return "uuid";
            if (typeof(TKey) == typeof(long))
                return "bigint";
            if (typeof(TKey) == typeof(int))
                return "integer";
            // Any other struct key throws here, before the CREATE statement is sent.
            throw new NotSupportedException($"Key type {typeof(TKey)} is not supported in temp tables.");
        }
    }
}
