/*
 * Fetches pending commands from Main, runs them through CommandsProcessor and sends the result
 * back. The outcome of each pass is recorded in PosServerState.GetCommandsExchangeInfo.
 * ProcessServerCommands reads the login from PosSettings in its own transaction and replies only
 * when at least one command arrived. SendUpdateResponseIfNeeded works apart from it: a queue file
 * on disk marks that an update answer is still owed, and the file is removed once Main accepts the
 * answer.
 */
using System;
using System.IO;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate;
using jalneLio.Common.Logging;
using midaRex.Pos.Synchronization.Clients;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO;
using Quarimex.Server.Contracts.Data.Synchronize.PosToMain;

namespace midaRex.Pos.Synchronization.Services
{
    /// <summary>
    /// Takes the server commands from Main, has CommandsProcessor carry them out and sends Main the answer.
    /// </summary>
    public class ServerCommandsService
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(ServerCommandsService));
        /// <summary>
        /// Static, so it is shared by all instances: at most one ProcessServerCommands pass runs in
        /// the process at a time. SendUpdateResponseIfNeeded does not take it.
        /// </summary>
        private static readonly object LockObj = new object();

        private readonly ISessionManager sessionManager;
        private readonly ISyncClientContainer syncClientContainer;
        private readonly CommandsProcessor commandsProcessor;
        private readonly PosServerState posServerState;

        public ServerCommandsService(ISessionManager sessionManager, ISyncClientContainer syncClientContainer, CommandsProcessor commandsProcessor, PosServerState posServerState)
        {
            this.sessionManager = sessionManager;
            this.syncClientContainer = syncClientContainer;
            this.commandsProcessor = commandsProcessor;
            this.posServerState = posServerState;
        }

        public void ProcessServerCommands()
        {
            lock (LockObj)
            {
                try
                {
                    var settings = sessionManager.CallTransacted(session => session.TryGetSingleton<PosSettings>());
                    // Without PosSettings there is no login to send, so the pass ends without
                    // contacting Main and without touching the exchange info.
                    if (settings == null)
                    {
                        Log.Info("PosSettings does not exist: no server commands requested.");
                        return;
                    }

                    var request = new CommandsRequest { PosId = posServerState.PosId, Login = settings.Login, KnownCommandsRevision = posServerState.KnownCommandsRevision };
                    var commands = syncClientContainer.Client.GetCommands(request);
                    Log.Debug($"Received {commands.Count} server commands.");
                    // An empty list still counts as a successful exchange, but no response is
                    // sent.
                    if (commands.Count == 0)
                    {
                        posServerState.GetCommandsExchangeInfo.ApplySuccessExchange(SystemTime.UtcNow);
                        return;
                    }

                    request.Response = commandsProcessor.ProcessServerCommands(commands, posServerState);
                    // Read again after processing, so the reply carries the revision
                    // PosServerState holds once the commands have run. The request object is
                    // reused, so PosId and Login are sent again.
                    request.KnownCommandsRevision = posServerState.KnownCommandsRevision;
                    syncClientContainer.Client.SendCommandsResponse(request);
                    posServerState.GetCommandsExchangeInfo.ApplySuccessExchange(SystemTime.UtcNow);
                }
                catch (Exception e)
                {
                    // Any failure, from reading settings to sending the reply, is logged and
                    // recorded as a failed exchange instead of reaching the caller.
                    Log.Error("Processing server commands failed.", e);
                    posServerState.GetCommandsExchangeInfo.ApplyErrorExchange(SystemTime.UtcNow, e.Message);
                }
            }
        }

        /// <summary>
        /// After an update started by an UpdateVersion command, tells Main that this POS runs its new version.
        /// </summary>
        public void SendUpdateResponseIfNeeded()
        {
            var file = CommonConstants.UpdateVersionResponseQueueFileName;
            if (!File.Exists(file))
            {
                return;
            }
            try
            {
                syncClientContainer.Client.SendCommandsResponse(new CommandsRequest
                {
                    PosId = posServerState.PosId,
                    KnownCommandsRevision = posServerState.KnownCommandsRevision,
                    Response = CommandsResponse.Create()
                });
                // Deleted only after the send succeeds, so a failed send is retried on the next
                // call.
                File.Delete(file);
            }
            catch (Exception e)
            {
                Log.Error("Sending the update answer to Main failed.", e);
            }
        }
    }
}
