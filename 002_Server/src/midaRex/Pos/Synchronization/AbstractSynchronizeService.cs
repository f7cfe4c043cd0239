/*
 * Runs one synchronization pass with the biz server under a process-wide lock and leaves the
 * actual work to subclasses through abstract hooks. Synchronize checks IsSynchronizationEnabled
 * first. When it is off, it logs, reports a SyncDisabledException through OnSynchronizationError
 * and returns without taking the lock. Otherwise SynchronizeInternal runs inside the lock,
 * followed by OnSynchronizationSuccess or, on failure, logging, SaveFailToDB in its own
 * transaction and OnSynchronizationError. AfterSynchronization then runs in a separate try block,
 * still inside the lock, and may recreate the database or end the process.
 */
using System;
using Quarimex.Pos.Domain;
using midaRex.Pos.Common;
using midaRex.Pos.Synchronization.Clients;
using midaRex.Pos.Synchronization.Processor;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate;
using jalneLio.Common.Hibernate.DAL;
using jalneLio.Common.Logging;
using NHibernate;

namespace midaRex.Pos.Synchronization
{
    public abstract class AbstractSynchronizeService
    {
        /// <summary>
        /// Static, so every instance of every subclass shares this one lock, and no two
        /// synchronization passes in the process overlap.
        /// </summary>
        private static readonly object lockObj = new object();
        public static readonly int LastModifiedHashMain = 1;
        /// <summary>
        /// Protected and static, so only subclasses read it; it is copied from the interceptor's
        /// LastModifiedHash when this type is first initialized.
        /// </summary>
        protected static readonly int LastModifiedHashPos = ReadWriteEntitiesInterceptor.LastModifiedHash;
        /// <summary>
        /// May be null; AfterSynchronization then skips cleaning but still resets the singletons
        /// and the order repository.
        /// </summary>
        private readonly IDatabaseCleaner databaseCleaner;

        protected AbstractSynchronizeService(ISessionManager sessionManager, IImportProcessor importProcessor,
            ISyncClientContainer syncClientContainer,
            PosServerState posServerState, IVendorSpecificFactory vendorSpecificFactory, IDatabaseCleaner databaseCleaner)
        {
            this.databaseCleaner = databaseCleaner;
            ImportProcessor = importProcessor;
            SessionManager = sessionManager;
            SyncClientContainer = syncClientContainer;
            PosServerState = posServerState;
            VendorSpecificFactory = vendorSpecificFactory;
        }

        protected abstract ILog Log { get; }
        protected ISessionManager SessionManager { get; set; }
        protected IImportProcessor ImportProcessor { get; set; }
        protected ISyncClientContainer SyncClientContainer { get; }
        protected PosServerState PosServerState { get; }
        protected IVendorSpecificFactory VendorSpecificFactory { get; }

        /// <summary>
        /// Private, so it is only created for the disabled case below; subclasses receive it as a
        /// plain Exception in OnSynchronizationError.
        /// </summary>
        private class SyncDisabledException : ApplicationException
        {
            public SyncDisabledException(string message)
                : base(message)
            {
            }
        }

        public void Synchronize(bool needRecreateDb = false)
        {
            // The check happens before the lock, so a disabled service never waits for a running
            // pass.
            if (!IsSynchronizationEnabled())
            {
                var disabledMessage = GetSyncDescription() + " synchronization with biz server is disabled for pos";
                Log.Warn(disabledMessage);
                OnSynchronizationError(new SyncDisabledException(disabledMessage));
                return;
            }

            // next operations on pos mustn't be executed at the same time
            Log.Debug($"Trying to acquire lock token for {GetSyncDescription()} synchronization...");
            // Callers block here rather than skip, so requests such as the background RecreateDb
            // from CommandsProcessor run after any pass already in progress.
            lock (lockObj)
            {
                Log.Debug($"Got lock token for {GetSyncDescription()} synchronization.");

                try
                {
                    SynchronizeInternal(needRecreateDb);

                    OnSynchronizationSuccess();
                }
                catch (Exception ex)
                {
                    // A maintenance exception is logged at Info and not saved to the database, but
                    // it still reaches OnSynchronizationError below.
                    if (ex is MaintenanceOnServerException)
                    {
                        Log.Info("Maintenance window on Main server: postpone offline period...");
                    }
                    else
                    {
                        Log.Error(GetSyncDescription() + " synchronization failed.", ex);

                        // The failure is saved in a separate transaction; if that call throws, the
                        // exception leaves Synchronize and AfterSynchronization does not run.
                        SessionManager.RunTransacted(session => { SaveFailToDB(session, ex); });
                    }

                    OnSynchronizationError(ex);
                }
                // Runs after both a successful and a handled failed pass, so a requested
                // recreation happens even when SynchronizeInternal threw.
                try
                {
                    AfterSynchronization(needRecreateDb);
                }
                catch (Exception ex)
                {
                    OnSynchronizationError(ex);
                }
            }

            Log.Debug($"Released lock token for {GetSyncDescription()} synchronization.");
        }

        protected virtual bool IsSynchronizationEnabled()
        {
            return PosServerState.IsSynchronizationEnabled;
        }

        protected abstract void SynchronizeInternal(bool needRecreateDb = false);
        protected abstract string GetSyncDescription();
        protected abstract void OnSynchronizationError(Exception exception);
        protected abstract void OnSynchronizationSuccess();
        protected abstract void SaveFailToDB(ISession session, Exception exception);

        /// <summary>
        /// With needRecreateDb, the database is cleaned, hibernate singletons are reset and the
        /// order repository is reinitialized with null, and the method returns before the
        /// encryption check. Otherwise a change in the database encryption settings ends the whole
        /// process with exit code 0.
        /// </summary>
        protected virtual void AfterSynchronization(bool needRecreateDb = false)
        {
            if (needRecreateDb)
            {
                Log.Warn("Database recreation was requested, performing");
                databaseCleaner?.CleanDb(VendorSpecificFactory.GetDbInitializer());
                jalneLio.Common.Hibernate.SessionExtensions.ResetSingletons();
                Quarimex.Pos.Domain.Repositories.Order.Initialize(null);
                return;
            }

            if (PosServerState.DatabaseEncryptionChanged)
            {
                Log.Warn("Encryption settings changed.");
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// True for ProcessRequestOnMainException or any type derived from it, because the check
        /// uses 'is'.
        /// </summary>
        protected bool IsProblemProcessingRequest(Exception exception)
        {
            return exception is ProcessRequestOnMainException;
        }
    }
}
