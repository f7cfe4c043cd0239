/*
 * Runs one two-way exchange with Main inside a single transaction. It sends every local
 * Transaction not yet marked sent, together with the imported revision, imports Main's reply, then
 * marks the sent rows and advances the stored revisions. Progress lives in one TwoWayExchangeState
 * row named Uniform, created on first use. The overrides report outcomes to
 * PosServerState.SyncExchangeInfo, treat Main's maintenance answer as a non-error and write
 * failure messages into the state row.
 */
using System;
using System.Linq;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate;
using jalneLio.Common.Logging;
using midaRex.Pos.Common;
using midaRex.Pos.Synchronization.Clients;
using midaRex.Pos.Synchronization.Processor;
using NHibernate;
using NHibernate.Linq;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO;
using Quarimex.Pos.Domain.BO.ExchangeState;
using Quarimex.Server.Contracts.Data.Synchronize.PosToMain;

namespace midaRex.Pos.Synchronization.Services
{
    /// <summary>
    /// Synchronization with Main: sends the not-sent transactions, imports what Main sends since the imported revision.
    /// </summary>
    public class UniformSynchronizeService : AbstractSynchronizeService
    {
        /// <summary>
        /// Key of the exchange-state row and the description this service reports.
        /// </summary>
        private const string StateName = "Uniform";
        private static readonly ILog log = DaldeZaLogManager.GetLogger(typeof(UniformSynchronizeService));

        public UniformSynchronizeService(ISessionManager sessionManager, IImportProcessor importProcessor, ISyncClientContainer syncClientContainer,
            PosServerState posServerState, IVendorSpecificFactory vendorSpecificFactory, IDatabaseCleaner databaseCleaner)
            : base(sessionManager, importProcessor, syncClientContainer, posServerState, vendorSpecificFactory, databaseCleaner)
        {
        }

        protected override ILog Log => log;

        public bool LastErrorIsProblemProcessingRequest { get; private set; }

        protected override void SynchronizeInternal(bool needRecreateDb = false)
        {
            SessionManager.RunTransacted(session =>
            {
                // A missing PosSettings aborts the pass with an exception before anything is sent.
                var settings = session.TryGetSingleton<PosSettings>() ?? throw new InvalidOperationException("PosSettings does not exist.");
                var state = GetState(session);
                // Materialized once, so exactly the rows that are sent are the ones marked
                // afterwards.
                var transactions = session.Query<Transaction>().Where(t => !t.IsSent).ToList();

                var response = SyncClientContainer.Client.Synchronize(new SyncRequest
                {
                    PosId = PosServerState.PosId,
                    SessionId = PosServerState.SessionId,
                    Login = settings.Login,
                    ImportedRevision = state.ImportedRevision,
                    Transactions = transactions.Select(t => new SentTransaction { Id = t.Id, OrderId = t.OrderId, GuestId = t.GuestId, OrderData = t.OrderData }).ToList()
                });

                // Import runs before any row is flagged, so if it throws, no transaction is marked
                // sent in this pass.
                ImportProcessor.Import(session, response);
                // The next request reports the revision Main returned here.
                state.ImportedRevision = response.Revision;
                foreach (var transaction in transactions)
                {
                    transaction.IsSent = true;
                    Repositories.Transaction.Update(session, transaction);
                    // Keeps the highest revision seen: with a stored 5 and sent revisions 3 and 7
                    // it becomes 7; with only 3 it stays 5.
                    state.ExportedRevision = Math.Max(state.ExportedRevision, transaction.Revision);
                }
                // A successful pass clears the message SaveFailToDB may have left.
                state.LastErrorMessage = null;
                Repositories.ExchangeState.Update(session, state);
            });
        }

        protected override string GetSyncDescription() => StateName;

        protected override void OnSynchronizationError(Exception exception)
        {
            // Set before the maintenance check, so it reflects every error, maintenance included.
            LastErrorIsProblemProcessingRequest = IsProblemProcessingRequest(exception);
            if (exception is MaintenanceOnServerException)
            {
                // Main's maintenance window is not a failed exchange: the offline period starts again from this answer
                PosServerState.MaintenanceOnMain = true;
                PosServerState.SyncExchangeInfo.ApplySuccessExchange(SystemTime.UtcNow);
                return;
            }
            PosServerState.SyncExchangeInfo.ApplyErrorExchange(SystemTime.UtcNow, exception.Message);
        }

        protected override void OnSynchronizationSuccess()
        {
            LastErrorIsProblemProcessingRequest = false;
            // Any successful pass ends a maintenance period flagged by OnSynchronizationError.
            PosServerState.MaintenanceOnMain = false;
            PosServerState.SyncExchangeInfo.ApplySuccessExchange(SystemTime.UtcNow);
        }

        protected override void SaveFailToDB(ISession session, Exception exception)
        {
            var state = GetState(session);
            state.LastErrorMessage = SyncUtils.GetErrorMessage(exception);
            Repositories.ExchangeState.Update(session, state);
        }

        private static TwoWayExchangeState GetState(ISession session)
        {
            // Looked up by EntityName; when no row exists, one is added through the repository and
            // the returned instance is used.
            var state = session.Query<TwoWayExchangeState>().FirstOrDefault(s => s.EntityName == StateName);
            if (state == null)
            {
                state = Repositories.ExchangeState.Add(session, new TwoWayExchangeState { EntityName = StateName });
            }
            return state;
        }
    }
}
