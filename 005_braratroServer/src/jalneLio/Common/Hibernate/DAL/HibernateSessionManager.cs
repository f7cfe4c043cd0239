/*
 * Manages NHibernate sessions and transactions for each logical call flow. An AsyncLocal stack of
 * session contexts lets nested transacted calls reuse the top session instead of opening another.
 * Every public Run and Call method passes its work to the private CallTransacted or to
 * CallTransactedAsync. These get or create a context, raise listener callbacks, open a transaction
 * only for the main transaction, then commit or roll back. Once the context's transaction count
 * drops back to zero, they pop and dispose the context. A static map from session to context lets
 * commit-time code find a context even when the current flow's stack no longer shows it, and
 * listener callbacks fire only after DatabaseInitialized has been set.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using jalneLio.Common.Domain.BO.DB;
using jalneLio.Common.Domain.BO.DB.RevisionGenerator;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Dialect;
using NHibernate.Exceptions;
using JetBrains.Annotations;
using Brarovo.Framework.Common;

namespace jalneLio.Common.Hibernate.DAL
{
    /// <summary>
    /// The session factory is not built until SessionFactory or Dialect is first read.
    /// </summary>
    public class HibernateSessionManager : ISessionManager
    {
        private readonly IMetricService metricService;
        /// <summary>
        /// Used by OpenSession; setting it through EntitiesInterceptor also refreshes the
        /// transaction notification listeners.
        /// </summary>
        private NHibernate.IInterceptor entitiesInterceptor;
        /// <summary>
        /// Gate for every listener callback in this class; while false, only the metric calls still
        /// run.
        /// </summary>
        private bool databaseInitialized;
        /// <summary>
        /// Filled from the interceptor's listeners in OnInterceptorSet; it starts empty, so the
        /// AfterCommit and AfterRollback loops do nothing until such an interceptor is set.
        /// </summary>
        private ITransactionNotificationListener[] listeners = Array.Empty<ITransactionNotificationListener>();
        /// <summary>
        /// Static, so every manager instance in the same async flow shares one stack; AsyncLocal
        /// makes a value assigned here flow into awaited and spawned work but not back out to
        /// callers.
        /// </summary>
        private static readonly AsyncLocal<Stack<SessionContext>> threadSessions = new AsyncLocal<Stack<SessionContext>>();
        private readonly SafeLazy<ISessionFactory> sessionFactoryHolder;
        private readonly SafeLazy<Dialect> dialectHolder;
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(HibernateSessionManager));
        /// <summary>
        /// Static map shared by all instances from open session to its context; CreateSession adds
        /// entries and FinishSessionProcessing removes them, and it backs GetTransactionName and
        /// the async commit path.
        /// </summary>
        private static readonly ConcurrentDictionary<ISession, SessionContext> ContextsBySessions = new ConcurrentDictionary<ISession, SessionContext>();
        /// <summary>
        /// Receives context, commit, rollback and session-closing callbacks; null is allowed and
        /// skips them.
        /// </summary>
        public ITransactedContextListener[] TransactedContextListeners { get; set; }

        /// <summary>
        /// Gives the current flow an empty stack on first read.
        /// </summary>
        private static Stack<SessionContext> Sessions
        {
            get { return threadSessions.Value ?? (threadSessions.Value = new Stack<SessionContext>()); }
        }

        /// <summary>
        /// Per-instance identity, generated fresh for every manager.
        /// </summary>
        public readonly Guid Id = Guid.NewGuid();

        /// <summary>
        /// Only this constructor stores a metric service; the other chains leave it null, so open
        /// and close counts are not reported.
        /// </summary>
        public HibernateSessionManager(string sessionFactoryConfigPath,
            IVendorSpecificFactory vendorSpecificFactory,
            int commandTimeout,
            [CanBeNull] IMetricService metricService)
            : this(sessionFactoryConfigPath, vendorSpecificFactory, commandTimeout)
        {
            this.metricService = metricService;
        }

        /// <summary>
        /// Takes the connection string from the vendor factory's connection string builder.
        /// </summary>
        public HibernateSessionManager(string sessionFactoryConfigPath,
            IVendorSpecificFactory vendorSpecificFactory,
            int commandTimeout)
            : this(sessionFactoryConfigPath,
                vendorSpecificFactory,
                vendorSpecificFactory.GetConnectionStringHelper().GetBuilder().ConnectionString,
                commandTimeout)
        { }

        /// <summary>
        /// Builds the NHibernate configuration from the config path, command timeout, vendor
        /// factory and connection string, then hands it to the configuration-based constructor.
        /// </summary>
        public HibernateSessionManager(string sessionFactoryConfigPath,
            IVendorSpecificFactory vendorSpecificFactory, string connectionString,
            int commandTimeout)
            : this(HibernateConfigCreator.Create(sessionFactoryConfigPath, commandTimeout, vendorSpecificFactory, connectionString), connectionString) { }

        /// <summary>
        /// cfg is captured by the lazy holder and used only when the factory is first built; the
        /// dialect holder reads the dialect off the factory, so the first Dialect access also
        /// builds the factory.
        /// </summary>
        public HibernateSessionManager(NHibernate.Cfg.Configuration cfg, string connectionString)
        {
            ConnectionString = connectionString;
            sessionFactoryHolder = new SafeLazy<ISessionFactory>(() => BuildSessionFactory(cfg));
            dialectHolder = new SafeLazy<Dialect>(() => ((NHibernate.Engine.ISessionFactoryImplementor)SessionFactory).Dialect);
        }

        /// <summary>
        /// Returns the context's IdAsString when the session is registered, else the current
        /// managed thread id as an invariant string, e.g. "17" for an unregistered session on
        /// thread 17.
        /// </summary>
        public static string GetTransactionName(ISession session)
        {
            SessionContext sessionContext;
            return !ContextsBySessions.TryGetValue(session, out sessionContext)
                ? Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture)
                : sessionContext.IdAsString;
        }

        /// <summary>
        /// One-way switch: false to true is allowed, setting false after true throws, and setting
        /// the same value again changes nothing.
        /// </summary>
        public bool DatabaseInitialized
        {
            get { return databaseInitialized; }
            set
            {
                if (databaseInitialized && !value)
                {
                    throw new InvalidOperationException("Database cannot be deinitialized");
                }
                databaseInitialized = value;
            }
        }

        /// <summary>
        /// Reads the top context only, zero for an empty stack, without checking whether that
        /// context belongs to this thread.
        /// </summary>
        public int TransactionsCount
        {
            get { return Sessions.Count > 0 ? Sessions.Peek().TransactionsCount : 0; }
        }

        public string ConnectionString { get; }

        public NHibernate.IInterceptor EntitiesInterceptor
        {
            get { return entitiesInterceptor; }
            set
            {
                entitiesInterceptor = value;
                OnInterceptorSet(value);
            }
        }

        public ISessionFactory SessionFactory { get { return sessionFactoryHolder.Value; } }

        /// <summary>
        /// Creates a session when forced or when no usable context exists; otherwise it reuses the
        /// top context, but throws if an async call meets a synchronous context or the session is
        /// closed. For example, CallTransactedAsync issued inside a synchronous RunTransacted on
        /// the same thread fails the async check.
        /// </summary>
        private SessionContext CreateSessionOrUseExisting(bool forceCreateNewSession, bool isAsync, bool isReadOnly)
        {
            if (forceCreateNewSession)
            {
                return CreateSession(isAsync, isReadOnly);
            }
            SessionContext sessionContext;
            if (!TryGetSessionContext(out sessionContext))
            {
                return CreateSession(isAsync, isReadOnly);
            }
            if (isAsync && !sessionContext.IsAsync)
            {
                throw new InvalidOperationException("Async transacted execution requested inside synchronous session.");
            }
            if (sessionContext.Session.IsOpen)
            {
                // GetSessionContext peeks the same top context that TryGetSessionContext just
                // accepted.
                return GetSessionContext();   
            }
            throw new InvalidOperationException("Current session exists but it is closed and can't be used.");
        }

        private SessionContext CreateSession(bool isAsync, bool isReadOnly)
        {
            var session = OpenSession();
            // FlushMode.Commit defers automatic flushing of pending changes to the transaction
            // commit.
            session.FlushMode = FlushMode.Commit;
            var sessionContext = new SessionContext(session, isAsync, isReadOnly);
            // Копия стека для этой цепочки вызовов: потоки и задачи, получившие прежний стек, этой сессии не видят.
            threadSessions.Value = new Stack<SessionContext>(Sessions.Reverse());
            Sessions.Push(sessionContext);
            // Registering here lets GetTransactionName and UpdateSessionsStackForAsyncSession find
            // this context by its session.
            ContextsBySessions[session] = sessionContext;
            return sessionContext;
        }

        /// <summary>
        /// Used by the interceptors during flush; false when the stack is empty or its top is a
        /// synchronous context created on another thread.
        /// </summary>
        public bool TryGetCurrentSession(out ISession currentSession)
        {
            currentSession = null;
            SessionContext sessionContext;
            if (!TryGetSessionContext(out sessionContext))
            {
                return false;
            }
            currentSession = sessionContext.Session;
            return true;
        }

        private SessionContext GetSessionContext()
        {
            SessionContext result;
            if (!TryGetSessionContext(out result))
            {
                throw new NullReferenceException("There are no sessions in sessions stack.");
            }
            return result;
        }

        /// <summary>
        /// A context counts as usable only if it is async or was created on the current managed
        /// thread. On a false return with a non-empty stack, the out value still holds the peeked
        /// context; callers here use it only on true, except UpdateSessionsStackForAsyncSession,
        /// which then overwrites it from the session map.
        /// </summary>
        private bool TryGetSessionContext(out SessionContext sessionContext)
        {
            sessionContext = null;
            if (Sessions.Count == 0)
            {
                return false;
            }
            sessionContext = Sessions.Peek();
            return sessionContext.IsAsync || Thread.CurrentThread.ManagedThreadId == sessionContext.SourceThreadId;
        }

        public void RunTransacted(Action<ISession> action)
        {
            RunTransacted(action, true, false);
        }

        /// <summary>
        /// Repeats separate transacted calls while func reports a positive count, so each pass is
        /// its own CallTransacted; returns of 500, 500, 120, 0 give four calls, and a first return
        /// of 0 gives one.
        /// </summary>
        public void RunBatchedTransacted([NotNull] Func<ISession, int> func)
        {
            int affected;
            do
            {
                affected = CallTransacted(func);
            }
            while (affected > 0);
        }

        public async Task RunTransactedAsync([NotNull] Func<ISession, Task> action)
        {
            // Wraps the action in a function returning 0 so the async core can be shared, passing
            // commit as true.
            await CallTransactedAsync<int>(async s =>
            {
                await action(s);
                return 0;
            }, true);
        }

        public async Task RunTransactedAsync<TParameter>([NotNull] Func<ISession, TParameter, Task> action, TParameter p)
        {
            await CallTransactedAsync<int>(async s =>
            {
                await action(s, p);
                return 0;
            }, true);
        }

        /// <summary>
        /// Passes commit as false, which makes a newly created session read-only so its transaction
        /// is rolled back after the action; inside an existing context, that context's own
        /// read-only flag decides.
        /// </summary>
        public void RunTransactedWithoutCommit(Action<ISession> action)
        {
            RunTransacted(action, false, false);
        }

        /// <summary>
        /// Forces a fresh session and context even when one is already on the stack, so the work
        /// runs in its own session rather than the outer one.
        /// </summary>
        public void RunInNewTransaction(Action<ISession> action)
        {
            Func<ISession, int> func = s =>
            {
                action(s);
                return 0;
            };
            CallInNewTransaction(func);
        }

        public TResult CallTransacted<TResult>(Func<ISession, TResult> func)
        {
            return CallTransacted(func, true);
        }

        public Task<TResult> CallTransactedAsync<TResult>(Func<ISession, Task<TResult>> action)
        {
            return CallTransactedAsync(action, true);
        }

        public TResult CallTransacted<TParameter, TResult>([NotNull] Func<ISession, TParameter, TResult> func, TParameter p)
        {
            return CallTransacted(s => func(s, p), true);
        }

        public Task<TResult> CallTransactedAsync<TParameter, TResult>([NotNull] Func<ISession, TParameter, Task<TResult>> func, TParameter p)
        {
            return CallTransactedAsync(s => func(s, p), true);
        }

        public TResult CallTransactedWithoutCommit<TResult>(Func<ISession, TResult> func)
        {
            return CallTransacted(func, false);
        }

        public Dialect Dialect => dialectHolder.Value;

        /// <summary>
        /// Core synchronous path: commit only shapes a session created here, and inNewTransaction
        /// forces one. The context's transaction count brackets func, and FinishSessionProcessing
        /// in the outer finally closes the session once the outermost call on it has decremented to
        /// zero.
        /// </summary>
        private TResult CallTransacted<TResult>(Func<ISession, TResult> func, [UsedImplicitly] bool commit, bool inNewTransaction = false)
        {
            try
            {
                var sessionContext = CreateSessionOrUseExisting(inNewTransaction, false, !commit);
                OnContextStarted(sessionContext);
                try
                {
                    // Incremented before any transaction work, so the FinishSessionProcessing of a
                    // nested call sees a nonzero count and leaves the shared session open.
                    sessionContext.TransactionsCount++;

                    var session = sessionContext.Session;
                    ITransaction transaction = null;
                    try
                    {
                        // Only the main transaction is begun, committed and rolled back here;
                        // otherwise func runs inside whatever transaction the session already
                        // holds.
                        if (sessionContext.IsMainTransaction)
                        {
                            transaction = session.BeginTransaction();
                        }
                        var result = func(session);
                        if (sessionContext.IsMainTransaction)
                        {
                            // A read-only context never commits: its transaction is rolled back
                            // even on success, discarding any changes.
                            if (sessionContext.IsReadOnly)
                            {
                                RollbackTransaction(session);
                            }
                            else
                            {
                                CommitTransaction(session);
                            }
                        }
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // Runs whether or not this call began the transaction, so a failure in a
                        // nested call also rolls back the session's current transaction; the
                        // original exception is rethrown unless the rollback itself fails.
                        RollbackOnError(session, ex);
                        throw;
                    }
                    finally
                    {
                        // Disposes only a transaction begun by this call.
                        transaction?.Dispose();
                    }
                }
                finally
                {
                    // Listeners hear the end while the count still includes this call.
                    OnContextEnded(sessionContext);
                    sessionContext.TransactionsCount--;
                }
            }
            finally
            {
                FinishSessionProcessing();
            }
        }

        /// <summary>
        /// Async twin of CallTransacted without a forced-new option; its context is marked async,
        /// so it is found from whatever thread the continuation resumes on, and it throws if the
        /// usable top context is synchronous.
        /// </summary>
        public async Task<TResult> CallTransactedAsync<TResult>([NotNull] Func<ISession, Task<TResult>> func, bool commit)
        {
            try
            {
                var ctx = CreateSessionOrUseExisting(false, true, !commit);
                OnContextStarted(ctx);
                try
                {
                    ctx.TransactionsCount++;
                    var session = ctx.Session;
                    ITransaction transaction = null;
                    try
                    {
                        if (ctx.IsMainTransaction)
                        {
                            transaction = session.BeginTransaction();
                        }
                        // After this await the code may resume on another thread, which is why
                        // async contexts skip the thread check in TryGetSessionContext.
                        var result = await func(session);
                        if (ctx.IsMainTransaction)
                        {
                            if (ctx.IsReadOnly)
                            {
                                RollbackTransaction(session);
                                return result;
                            }
                            CommitTransaction(session);
                        }
                        return result;
                    }
                    catch (Exception ex)
                    {
                        RollbackOnError(session, ex);
                        throw;
                    }
                    finally
                    {
                        transaction?.Dispose();
                    }
                }
                finally
                {
                    OnContextEnded(ctx);
                    ctx.TransactionsCount--;
                }
            }
            finally
            {
                FinishSessionProcessing();
            }
        }

        public TResult CallInNewTransaction<TResult>(Func<ISession, TResult> func)
        {
            // Forces a new session with commit enabled.
            return CallTransacted(func, true, true);
        }

        public TResult CallInNewTransactionWithoutCommit<TResult>(Func<ISession, TResult> func)
        {
            // Forces a new read-only session, so its work is rolled back.
            return CallTransacted(func, false, true);
        }

        /// <summary>
        /// Binds parameters by zero-based position in array order; a null array binds nothing.
        /// Returns the row count from ExecuteUpdate under the usual transacted rules.
        /// </summary>
        public int ExecuteNativeUpdate(string query, params object[] parameters)
        {
            return CallTransacted(session =>
            {
                var sqlQuery = session.CreateSQLQuery(query);
                if (parameters != null)
                {
                    for (var i = 0; i < parameters.Length; i++)
                    {
                        sqlQuery.SetParameter(i, parameters[i]);
                    }
                }
                return sqlQuery.ExecuteUpdate();
            });
        }

        public int ExecuteNativeUpdate(string query, Action<ISQLQuery> action)
        {
            return CallTransacted(session =>
            {
                var sqlQuery = session.CreateSQLQuery(query);
                action(sqlQuery);
                return sqlQuery.ExecuteUpdate();
            });
        }

        /// <summary>
        /// Runs through CallTransacted with commit enabled; action may be null to skip parameter
        /// binding.
        /// </summary>
        public T ExecuteNativeGetUniqueResult<T>(string query, Action<ISQLQuery> action = null)
        {
            return CallTransacted(session =>
            {
                var sqlQuery = session.CreateSQLQuery(query);
                action?.Invoke(sqlQuery);
                return sqlQuery.UniqueResult<T>();
            });
        }

        /// <summary>
        /// Returns the largest Revision of T, with a floor of 1 on Postgres and 0 elsewhere.
        /// OfType&lt;long&gt; drops the null max of an empty table, so an empty table gives 1 on
        /// Postgres and 0 otherwise, while a max of 42 gives 42.
        /// </summary>
        public long GetMaxRevision<T>() where T : class, IEntity
        {
            var maxRevision = 0L;
            RunTransacted(session =>
            {
                if (HibernateUtil.IsPostgres(session))
                {
                    maxRevision = 1L;
                }
                var revisions = session.CreateCriteria(typeof(T)).SetProjection(Projections.Max("Revision")).List();
                if(revisions == null || revisions.Count == 0)
                {
                    return;
                }
                maxRevision = revisions.OfType<long>().Concat(new[] { maxRevision }).Max();
            });
            return maxRevision;
        }

        /// <summary>
        /// When rollback succeeds nothing is thrown here and the caller rethrows the original; when
        /// it fails, the original is logged and carried with the rollback error in
        /// AggregateHibernateException.
        /// </summary>
        private void RollbackOnError(ISession session, Exception sourceException)
        {
            try
            {
                RollbackTransaction(session);
            }
            catch (Exception e)
            {
                Log.Error("Log source exception before failed rollback.", sourceException);
                throw new AggregateHibernateException(e, sourceException);
            }
        }

        /// <summary>
        /// Pops the top context only when it is usable on this thread and its count is zero, then
        /// raises OnSessionClosing, unregisters the session and disposes the context; a nonzero
        /// count means an outer call still uses the session.
        /// </summary>
        private void FinishSessionProcessing()
        {
            SessionContext sessionContext;
            if (!TryGetSessionContext(out sessionContext))
            {
                return;
            }

            if (sessionContext.TransactionsCount != 0)
            {
                return;
            }
            sessionContext = Sessions.Pop();
            var session = sessionContext.Session;
            OnSessionClosing(session);
            SessionContext _;
            ContextsBySessions.TryRemove(session, out _);
            sessionContext.Dispose();
        }

        /// <summary>
        /// Like the other listener hooks below, does nothing until DatabaseInitialized is true.
        /// </summary>
        private void OnContextStarted(SessionContext sessionContext)
        {
            if (!databaseInitialized)
            {
                return;
            }
            TransactedContextListeners?.Foreach(x=>x.OnSessionContextStarted(sessionContext));
        }

        private void OnCommiting(ISession session)
        {
            if (!databaseInitialized)
            {
                return;
            }
            TransactedContextListeners?.Foreach(x => x.OnCommiting(session));
        }

        private void OnRollback(ISession session)
        {
            if (!databaseInitialized)
            {
                return;
            }
            TransactedContextListeners?.Foreach(x => x.OnRollback(session));
        }

        private void OnContextEnded(SessionContext sessionContext)
        {
            if (!databaseInitialized)
            {
                return;
            }
            TransactedContextListeners?.Foreach(x => x.OnSessionContextEnded(sessionContext));
        }

        /// <summary>
        /// The metric unmark runs regardless of DatabaseInitialized, pairing with MarkOpenSession
        /// in OpenSession.
        /// </summary>
        private void OnSessionClosing(ISession session)
        {
            if (databaseInitialized)
            {
                TransactedContextListeners?.Foreach(x => x.OnSessionClosing(session));
            }
            metricService?.UnmarkOpenSession();
        }

        /// <summary>
        /// Adapts an action to the function-based core by returning 0.
        /// </summary>
        private void RunTransacted(Action<ISession> action, bool commit, bool inNewTransaction)
        {
            Func<ISession, int> func = s =>
            {
                action(s);
                return 0;
            };
            CallTransacted(func, commit, inNewTransaction);
        }

        /// <summary>
        /// Order matters: the transaction name is read while the session is still registered, the
        /// async stack is fixed up, OnCommiting listeners fire, the commit happens only for an
        /// active transaction, then AfterCommit listeners follow once initialized.
        /// </summary>
        private void CommitTransaction(ISession session)
        {
            var transaction = session.GetCurrentTransaction();
            var transactionName = GetTransactionName(session);
            UpdateSessionsStackForAsyncSession(session);
            OnCommiting(session);
            if (transaction != null && transaction.IsActive)
            {
                transaction.Commit();
            }

            if (!databaseInitialized)
            {
                return;
            }
            foreach (var listener in listeners)
            {
                listener.AfterCommit(session, transactionName);
            }
        }

        /// <summary>
        /// For an async context, makes its session the top of the current flow's stack, clearing
        /// other entries, since after awaits this flow's stack may not show it. Synchronous
        /// contexts and an uninitialized database leave the stack untouched; an unknown session
        /// throws.
        /// </summary>
        private void UpdateSessionsStackForAsyncSession(ISession session)
        {
            if (!databaseInitialized)
            {
                return;
            }
            SessionContext sessionContext;
            if (!TryGetSessionContext(out sessionContext) && !ContextsBySessions.TryGetValue(session, out sessionContext))
            {
                throw new InvalidOperationException("Can't find current session context.");
            }
            if (!sessionContext.IsAsync)
            {
                return;
            }
            if (Sessions.Count > 0)
            {
                if (Sessions.Peek().Session == session)
                {
                    return;
                }
                Sessions.Clear();
            }
            Sessions.Push(sessionContext);
        }

        /// <summary>
        /// OnRollback listeners fire even with no active transaction; AfterRollback listeners fire
        /// only when a rollback was attempted, even if it threw.
        /// </summary>
        private void RollbackTransaction(ISession session)
        {
            var transaction = session.GetCurrentTransaction();
            OnRollback(session);
            if (transaction == null || !transaction.IsActive)
            {
                return;
            }
            try
            {
                transaction.Rollback();
            }
            finally
            {
                NotifyAfterRollback(session);
            }
        }

        private void NotifyAfterRollback(ISession session)
        {
            if (!databaseInitialized)
            {
                return;
            }
            var transactionName = GetTransactionName(session);
            foreach (var listener in listeners)
            {
                listener.AfterRollback(session, transactionName);
            }
        }

        /// <summary>
        /// Only a ReadWriteEntitiesInterceptor supplies listeners; any other interceptor, or null,
        /// leaves the existing listeners array unchanged.
        /// </summary>
        private void OnInterceptorSet(NHibernate.IInterceptor interceptor)
        {
            var interceptorImp = interceptor as ReadWriteEntitiesInterceptor;
            if (interceptorImp == null)
            {
                return;
            }
            // Keeps the session listeners that also implement ITransactionNotificationListener.
            listeners = interceptorImp.Listeners.Where(l => l is ITransactionNotificationListener).Cast<ITransactionNotificationListener>().ToArray();
        }

        private static ISessionFactory BuildSessionFactory(Configuration cfg)
        {
            Log.Debug("Building session factory");
            return cfg.BuildSessionFactory();
        }

        /// <summary>
        /// Counts the session as open before opening it, and attaches EntitiesInterceptor when one
        /// is set.
        /// </summary>
        private ISession OpenSession()
        {
            metricService?.MarkOpenSession();
            if (EntitiesInterceptor == null)
            {
                return SessionFactory.OpenSession();
            }
            return SessionFactory.WithOptions().Interceptor(EntitiesInterceptor).OpenSession();
        }
    }
}
