/*
 * Exercises the NHibernate data layer against a live PostgreSQL database. xUnit builds a new
 * instance for each test, so the constructor recreates the working database, builds a
 * configuration with the TestItem mapping, creates the schema and wires a fresh
 * HibernateSessionManager every time. The tests then drive the manager's transacted call variants
 * through a Repository and check revisions, rollback, batching, async sessions, a caching
 * repository under concurrent adds, the read-only interceptor, and the backup dump, which is
 * listed with pg_restore.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using jalneLio.Common.Hibernate.DAL;
using jalneLio.Common.Hibernate.PostgreSql;
using NHibernate;
using NHibernate.Tool.hbm2ddl;
using Xunit;

namespace jalneLio.Common.Hibernate.Tests
{
    /// <summary>Runs against the local PostgreSQL (POS_TEST_DB overrides the connection string).</summary>
    public class DataLayerTests
    {
        /// <summary>
        /// The environment variable wins; otherwise the tests use a local server with a test
        /// database name.
        /// </summary>
        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("POS_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=quarimexpos_test;Username=postgres;Password=postgres";

        private readonly PostgreSqlVendorSpecificFactory factory = new PostgreSqlVendorSpecificFactory(ConnectionString);
        private readonly HibernateSessionManager sessionManager;
        private readonly Repository<TestItem> repository = new Repository<TestItem>();

        /// <summary>
        /// The steps run in this order: empty database, reset singletons, configuration, schema,
        /// session manager, interceptor, and only then the initialized flag.
        /// </summary>
        public DataLayerTests()
        {
            factory.GetDbInitializer().RecreateWorkingDb();
            SessionExtensions.ResetSingletons();
            var cfg = HibernateConfigCreator.Create(null, 30, factory, ConnectionString).AddXmlString(TestItem.Mapping);
            // Execute(false, true) does not print the DDL script but applies it to the database,
            // creating test_item on the empty database.
            new SchemaUpdate(cfg).Execute(false, true);
            sessionManager = new HibernateSessionManager(cfg, ConnectionString);
            sessionManager.EntitiesInterceptor = new ReadWriteEntitiesInterceptor(null, null, sessionManager);
            sessionManager.DatabaseInitialized = true;
        }

        [Fact]
        public void SavedEntitiesGetOneRevisionPerTransactionAndAreReadBack()
        {
            // Both rows are added in one transaction, and the test expects them to share one
            // revision.
            var (first, second) = sessionManager.CallTransacted(s =>
                (repository.Add(s, new TestItem { Name = "a" }), repository.Add(s, new TestItem { Name = "b" })));

            var updatedRevision = sessionManager.CallTransacted(s =>
            {
                var item = repository.GetById(s, first.Id);
                item.Name = "a2";
                repository.Update(s, item);
                // Revision is read only after the flush, and the test expects it to be above the
                // first transaction's revision.
                s.Flush();
                return item.Revision;
            });

            // Keyed by Name, which is unique here ("a2" and "b"); row "b" must keep the first
            // transaction's revision.
            var stored = sessionManager.CallTransacted(s => repository.GetAll(s).ToDictionary(i => i.Name, i => i.Revision));
            Assert.NotEqual(Guid.Empty, first.Id);
            Assert.True(first.Revision > 0);
            Assert.Equal(first.Revision, second.Revision);
            Assert.True(updatedRevision > first.Revision);
            Assert.Equal(updatedRevision, stored["a2"]);
            Assert.Equal(first.Revision, stored["b"]);
        }

        [Fact]
        public void FailedOrUncommittedTransactionLeavesNothingAndSingletonIsMissing()
        {
            // The flushed "lost" row belongs to a transaction that throws, so it must not survive.
            Assert.Throws<InvalidOperationException>(() => sessionManager.RunTransacted(s =>
            {
                repository.Add(s, new TestItem { Name = "lost" });
                s.Flush();
                throw new InvalidOperationException("boom");
            }));
            // This row is added in a transaction that is never committed.
            sessionManager.CallTransactedWithoutCommit(s => repository.Add(s, new TestItem { Name = "not committed" }));

            // Both rows above must be gone: TryGetSingleton returns null on an empty table and
            // GetSingleton throws. Once exactly one row is committed, GetSingleton returns it.
            Assert.Null(sessionManager.CallTransacted(s => s.TryGetSingleton<TestItem>()));
            Assert.Throws<InvalidOperationException>(() => sessionManager.CallTransacted(s => s.GetSingleton<TestItem>()));
            sessionManager.RunTransacted(s => repository.Add(s, new TestItem { Name = "single" }));
            Assert.Equal("single", sessionManager.CallTransacted(s => s.GetSingleton<TestItem>().Name));
        }

        [Fact]
        public void BatchedTransactedCommitsEachBatchOfTheCallback()
        {
            // The callback adds one row per call. With left at 2 it adds "batch2" and returns 1,
            // then adds "batch1" and returns 1, and on the third call it returns 0. The test
            // expects exactly two stored rows.
            var left = 2;
            sessionManager.RunBatchedTransacted(s =>
            {
                if (left == 0)
                {
                    return 0;
                }
                repository.Add(s, new TestItem { Name = "batch" + left-- });
                return 1;
            });

            Assert.Equal(2, sessionManager.CallTransacted(s => repository.GetCount(s)));
        }

        [Fact]
        public void AsyncCallsResumedOnAnotherThreadSaveAndCloseTheirOwnSessions()
        {
            var sessions = new List<ISession>();
            // A thread of its own, blocked on each call: every continuation after the await runs on another thread.
            Task.Factory.StartNew(() =>
            {
                foreach (var commit in new[] { false, true })
                {
                    sessions.Add(sessionManager.CallTransactedAsync(async s =>
                    {
                        await Task.Delay(10);
                        repository.Add(s, new TestItem { Name = "async" });
                        // The session is returned so the test can check afterwards that both
                        // sessions were closed.
                        return s;
                    }, commit).Result);
                }
            }, TaskCreationOptions.LongRunning).Wait();

            Assert.All(sessions, s => Assert.False(s.IsOpen));
            Assert.Equal("async", sessionManager.CallTransacted(s => s.GetSingleton<TestItem>().Name));
        }

        [Fact]
        public void CachingRepositoryKeepsEntitiesAddedFromSeveralThreads()
        {
            // The count is read once through the cache before any thread starts, so the concurrent
            // adds work against a cache that is already loaded.
            var cache = new CachingRepository<TestItem>(repository);
            sessionManager.CallTransacted(s => cache.GetCount(s));

            // The barrier holds all four threads until each is inside its own transaction, so
            // their adds overlap. 4 threads times 2000 rows gives the 8000 expected below, and
            // names of the form thread-index stay unique.
            var start = new Barrier(4);
            Task.WaitAll(Enumerable.Range(0, 4).Select(t => Task.Factory.StartNew(() => sessionManager.RunTransacted(s =>
            {
                start.SignalAndWait();
                for (var i = 0; i < 2000; i++)
                {
                    cache.Add(s, new TestItem { Name = t + "-" + i });
                }
            }), TaskCreationOptions.LongRunning)).ToArray());

            Assert.Equal(8000, sessionManager.CallTransacted(s => cache.GetCount(s)));
        }

        [Fact]
        public void ReadonlySessionRefusesToSave()
        {
            // This only changes the manager of this test instance, because the constructor builds
            // a new one for each test.
            sessionManager.EntitiesInterceptor = new ReadonlyEntitiesInterceptor();

            var error = Assert.Throws<InvalidOperationException>(() =>
                sessionManager.RunTransacted(s => repository.Add(s, new TestItem { Name = "x" })));
            Assert.Contains("readonly session", error.Message);
        }

        [Fact]
        public void BackupWritesRestorableDumpAndRecreateEmptiesDatabase()
        {
            sessionManager.RunTransacted(s => repository.Add(s, new TestItem { Name = "kept" }));
            var folder = Path.Combine(Path.GetTempPath(), "posdata-backup-" + Guid.NewGuid().ToString("N"));

            // The returned dump path is checked with pg_restore, which must be on PATH. Its table
            // of contents has to list the test_item data and the revision_seq sequence.
            var dump = factory.GetDbInitializer().BackupDatabase(folder);

            var list = Process.Start(new ProcessStartInfo("pg_restore", $"--list \"{dump}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            var toc = list.StandardOutput.ReadToEnd();
            list.WaitForExit();
            Assert.Equal(0, list.ExitCode);
            Assert.Contains("TABLE DATA public test_item", toc);
            Assert.Contains("SEQUENCE public revision_seq", toc);
            Directory.Delete(folder, true);

            // After recreation, test_item no longer exists because the schema is not applied
            // again, so any query must throw.
            factory.GetDbInitializer().RecreateWorkingDb();
            Assert.ThrowsAny<Exception>(() => sessionManager.CallTransacted(s => repository.GetCount(s)));
            // Backing up a database that does not exist returns null instead of a dump path.
            Assert.Null(new PostgreSqlVendorSpecificFactory(ConnectionString.Replace("quarimexpos_test", "quarimexpos_missing"))
                .GetDbInitializer().BackupDatabase(folder));
        }
    }
}
