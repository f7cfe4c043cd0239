/*
 * Carries out the commands the biz server sends to the pos and produces a CommandsResponse for
 * them. ProcessServerCommands parses each command's Type into ServerCommandType. State-changing
 * commands (disable sync, change PosId, apply settings) update the shared PosServerState and the
 * loop continues, while upload, update, reset and recreate-orders commands return their own
 * response at once, which ends the loop. Database work goes through the session manager's
 * transactions, and RecreateDb hands off to UniformSynchronizeService on a separate task. For
 * every command that does not return, a higher Revision is recorded in KnownCommandsRevision.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO.ExchangeState;
using Quarimex.Server.Contracts.Data.Synchronize.PosToMain;
using Quarimex.Server.Contracts.Data.Synchronize.ServerCommands;
using Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;
using midaRex.Pos.Synchronization.FileUpload;
using CommonServiceLocator;
using NHibernate;
using jalneLio.Common.Enums;
using jalneLio.Common.Hibernate;
using Brarovo.Common.Deployment.Update;

namespace midaRex.Pos.Synchronization.Services
{
    public class CommandsProcessor
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(CommandsProcessor));

        private readonly ISessionManager sessionManager;
        private readonly UniformSynchronizeService synchronizeService;
        private readonly IVendorSpecificFactory vendorSpecificFactory;
        private readonly PosSettingsManager posSettingsManager;
        private readonly IConfigUpdater configUpdater;
        private readonly string troubleshooterPipeName;

        public CommandsProcessor(
            ISessionManager sessionManager,
            UniformSynchronizeService synchronizeService,
            string troubleshooterPipeName,
            IVendorSpecificFactory vendorSpecificFactory,
            PosSettingsManager posSettingsManager,
            IConfigUpdater configUpdater)
        {
            this.sessionManager = sessionManager;
            this.synchronizeService = synchronizeService;
            this.troubleshooterPipeName = troubleshooterPipeName;
            this.vendorSpecificFactory = vendorSpecificFactory;
            this.posSettingsManager = posSettingsManager;
            this.configUpdater = configUpdater;
        }

        /// <summary>
        /// Commands are handled in the given order. A returning handler ends processing, so later
        /// commands in the same list are not run and the returning command's own revision is not
        /// recorded. Example: [DisableSynchronization rev 5, UploadLogs rev 6, ChangePosId rev 7]
        /// disables sync, raises KnownCommandsRevision to 5 if it was lower, and returns the upload
        /// response; ChangePosId is never reached. An empty list or an all-falling-through list
        /// gives CommandsResponse.Create().
        /// </summary>
        public CommandsResponse ProcessServerCommands(IEnumerable<ServerCommand> serverCommands, PosServerState posState)
        {
            foreach (var c in serverCommands)
            {
                // Enum.TryParse here is case-sensitive. A name that does not match is logged and
                // skipped without recording its revision. A numeric string parses even when it is
                // not a defined member and then lands in the default branch.
                if (!Enum.TryParse(c.Type, out ServerCommandType serverCommandType))
                {
                    Log.WarnFormat("Command with message=[{0}] and unknown command type [{1}] was received from biz server. Command was skipped.", c.Message, c.Type);
                    continue;
                }

                switch (serverCommandType)
                {
                    case ServerCommandType.DisableSynchronization:
                        // Only the in-memory flag changes; the next Synchronize call sees it
                        // through IsSynchronizationEnabled and reports the disabled error instead
                        // of syncing.
                        posState.IsSynchronizationEnabled = false;
                        Log.Warn($"Biz server disable synchronization with message [{c.Message}].");
                        break;

                    case ServerCommandType.RecreateDb:
                        Log.Warn($"Biz server requested DB recreation with message '{c.Message}'.");
                        // The task is not awaited, so the loop continues at once. The recreation
                        // itself happens in AfterSynchronization once the sync lock is free.
                        Task.Factory.StartLong(() => { synchronizeService.Synchronize(true); });
                        break;

                    case ServerCommandType.ChangePosId:
                        ChangePosId(posState, c);
                        break;

                    case ServerCommandType.UploadLogs:
                        return UploadLogs(c);

                    case ServerCommandType.UpdateVersion:
                        return UpdateVersion(posState, c);

                    case ServerCommandType.UploadDatabase:
                        return UploadDatabase(c);

                    case ServerCommandType.ResetExchangeState:
                        return ResetExchangeState(c);

                    case ServerCommandType.RecreateDeletedOrders:
                        return RecreateDeletedOrders();

                    case ServerCommandType.SetSettingsFromUse:
                        UseSettingsFromMain(posState, c);
                        break;
                    // Nothing to do for an announcement; falling through only records its
                    // revision.
                    case ServerCommandType.Announcement:
                        break;

                    default:
                        Log.Error($"Command with message [{c.Message}] and command type [{c.Type}] was received from biz server, but has no processor. Command was skipped.");
                        break;
                }

                // Revision is nullable; a null value or one not above the stored value leaves
                // KnownCommandsRevision unchanged, so the stored value only grows.
                if (c.Revision != null && c.Revision > posState.KnownCommandsRevision)
                {
                    posState.KnownCommandsRevision = c.Revision.Value;
                }
            }

            return CommandsResponse.Create();
        }

        #region Process command handlers

        /// <summary>
        /// The new PosId is a fresh Guid given to the single non-deleted DBVersion row. Single
        /// throws if there are zero or several such rows, and the exception then leaves
        /// ProcessServerCommands. PosServerState is updated only after CallTransacted returns the
        /// new id.
        /// </summary>
        private void ChangePosId(PosServerState posState, ServerCommand command)
        {
            var newPosId = sessionManager.CallTransacted(session =>
            {
                //obtain posId
                var dbVersion = Quarimex.Pos.Domain.Repositories.DBVersion.GetAll(session).Single(dbVer => !dbVer.IsDeleted);
                // The row is removed, given the new Id and added again, all in one transaction.
                Quarimex.Pos.Domain.Repositories.DBVersion.Remove(session, dbVersion);
                dbVersion.Id = Guid.NewGuid();
                Quarimex.Pos.Domain.Repositories.DBVersion.Add(session, dbVersion);

                // In SyncVisitedGuests mode every guest is linked to the pos in a bulk operation,
                // inside the same transaction as the id change.
                if (OrganizationSettingsManager.GetSettings(session).PosSyncMode == PosSyncMode.SyncVisitedGuests)
                {
                    using (Log.LogExecutionTime("Adding all guests to the GuestToPosLink table because PosId change was requested for pos with SyncVisitedGuests sync mode."))
                    using (HibernateUtil.GetBulkWrapper(session))
                    {
                        Quarimex.Pos.Domain.Repositories.GuestToPosLink.AddAllGuests(session);
                    }
                }

                return dbVersion.Id;
            });


            // Init receives every current value unchanged except the new PosId; AssemblyVersion is
            // parsed back from its string form for this call.
            posState.Init(
                System.Version.Parse(posState.AssemblyVersion),
                newPosId,
                posState.SessionId,  // session is not changed
                posState.BizDomainToSync,
                posState.BizPortToSync,
                posState.IsHttpSyncPermitted,
                posState.CrmId,
                posState.ResyncIntervalInSeconds,
                posState.UseWcf,
                posState.UseWcfBeforeRestart);

            Log.WarnFormat("Biz server requested PosId recreation with message {0}.", command.Message);
        }

        /// <summary>
        /// Only FileUploadException becomes an error response with its message; any other
        /// exception, including one from parsing the parameters JSON, propagates out of
        /// ProcessServerCommands.
        /// </summary>
        private static CommandsResponse UploadLogs(ServerCommand command)
        {
            var logFilesUploadService = new LogFilesUploadService();

            try
            {
                var uploadedLogs = logFilesUploadService.Upload(command.CommandParametersJson.FromJson<UploadLogsParameters>());
                return CommandsResponse.Create(uploadedLogs);
            }
            catch (FileUploadException fileException)
            {
                return CommandsResponse.CreateError(fileException.Message, CommandsResponse.CommandsErrorType.Unknown);
            }
        }

        /// <summary>
        /// Same handling as UploadLogs: the service uses the vendor's DbInitializer, and only
        /// FileUploadException is turned into an error response.
        /// </summary>
        private CommandsResponse UploadDatabase(ServerCommand command)
        {
            var databaseUploadService = new DatabaseUploadService(vendorSpecificFactory.GetDbInitializer());

            try
            {
                var uploadedDatabase = databaseUploadService.Upload(command.CommandParametersJson.FromJson<UploadDatabaseParameters>());
                return CommandsResponse.Create(uploadedDatabase);
            }
            catch (FileUploadException fileException)
            {
                return CommandsResponse.CreateError(fileException.Message, CommandsResponse.CommandsErrorType.Unknown);
            }
        }

        /// <summary>
        /// ResetType is a bit mask checked by CommandHasResetParameter. For each ExchangeState row,
        /// ImportedRevision is set to -1 when requested, and ExportedRevision is set to -1 only on
        /// TwoWayExchangeState rows. Every row is updated even if no flag applied to it. Any
        /// exception, including a JSON parse failure inside the transaction, becomes an error
        /// response carrying its message.
        /// </summary>
        private CommandsResponse ResetExchangeState(ServerCommand command)
        {
            try
            {
                return sessionManager.CallTransacted(session =>
                {
                    var resetParameters =
                        command.CommandParametersJson.FromJson<ResetExchangeStateParameters>();

                    Log.Warn(string.Format("Biz server requested reset exchange state with parameters {0}",
                        resetParameters.ResetType));

                    var needResetImportedState = CommandHasResetParameter(resetParameters,
                        ResetExchangeStateType.ResetImportedRevision);

                    var needResetExportedState = CommandHasResetParameter(resetParameters,
                        ResetExchangeStateType.ResetExportedRevision);

                    var exchangeStates = Quarimex.Pos.Domain.Repositories.ExchangeState.GetAll(session);
                    foreach (var exchangeState in exchangeStates)
                    {
                        if (needResetExportedState)
                        {
                            var twoWayState = exchangeState as TwoWayExchangeState;
                            if (twoWayState != null)
                            {
                                twoWayState.ExportedRevision = -1;
                            }
                        }

                        if (needResetImportedState)
                        {
                            exchangeState.ImportedRevision = -1;
                        }

                        Quarimex.Pos.Domain.Repositories.ExchangeState.Update(session, exchangeState);
                    }

                    // Transaction exchange states are reset in the same transaction as the
                    // revision changes above.
                    if (CommandHasResetParameter(resetParameters, ResetExchangeStateType.ResetExportedTransactions))
                    {
                        Quarimex.Pos.Domain.Repositories.TransactionExchangeState.ResetAll(session);
                    }

                    return CommandsResponse.Create();
                });
            }
            catch (Exception e)
            {
                return CommandsResponse.CreateError(e.Message, CommandsResponse.CommandsErrorType.Unknown);
            }
        }
        /// <summary>
        /// Recreates deleted orders for transactions not yet sent, in one transaction; any
        /// exception becomes an error response with its message.
        /// </summary>
        private CommandsResponse RecreateDeletedOrders()
        {
            try
            {
                return sessionManager.CallTransacted(session =>
                {
                    Quarimex.Pos.Domain.Repositories.Transaction.RecreateDeletedOrdersForNotSentTransactions(session);
                    return CommandsResponse.Create();
                });
            }
            catch (Exception e)
            {
                return CommandsResponse.CreateError(e.Message, CommandsResponse.CommandsErrorType.Unknown);
            }
        }

        /// <summary>
        /// The settings manager applies the command first, and its UseWcf is then compared with the
        /// running state. If it matches, only a stale UseWcfBeforeRestart is corrected in config
        /// and memory, and no restart is requested. If it differs, the new UseWcf goes to config
        /// and database, the old value is saved as UseWcfBeforeRestart, memory follows and
        /// NeedRestart is set. Example: running UseWcf=true and new setting false gives
        /// UseWcfBeforeRestart=true, UseWcf=false and NeedRestart=true.
        /// </summary>
        private void UseSettingsFromMain(PosServerState posServerState, ServerCommand command)
        {
            posSettingsManager.ApplyCommand(command);
            if (posSettingsManager.UseWcf == posServerState.UseWcf)
            {
                if (posServerState.UseWcfBeforeRestart != posServerState.UseWcf)
                {
                    configUpdater.SaveUseWcfBeforeRestart(posServerState.UseWcf);
                    posServerState.UseWcfBeforeRestart = posServerState.UseWcf;
                }
                return;
            }

            sessionManager.RunTransacted(session =>
            {
                //saving new value in config and database
                configUpdater.UpdateUseWcf(session, posSettingsManager.UseWcf);
                configUpdater.SaveUseWcfBeforeRestart(posServerState.UseWcf);
            });


            // This order matters: UseWcfBeforeRestart must copy the old UseWcf before the next
            // line overwrites it.
            posServerState.UseWcfBeforeRestart = posServerState.UseWcf;
            posServerState.UseWcf = posSettingsManager.UseWcf;
            posServerState.NeedRestart = true;
        }

        #endregion Process command handlers

        #region Command processing utils

        /// <summary>
        /// True when the checked flag shares any bit with ResetType. Example: a ResetType holding
        /// ResetImportedRevision and ResetExportedTransactions gives true for each of those two
        /// checks.
        /// </summary>
        public static bool CommandHasResetParameter(ResetExchangeStateParameters resetParameters, ResetExchangeStateType checkedParameter)
        {
            return (checkedParameter & resetParameters.ResetType) > 0;
        }

        #endregion Command processing utils

        /// <summary>
        /// Refuses if the pos is already on the last version. Otherwise it deletes any old
        /// UpdateVersion.exe in app data, downloads the installer to that path, optionally writes
        /// the response queue file, and has the troubleshooter run the installer with its
        /// signature. Each failure returns an error response, and failures after the queue step
        /// delete the queue file again. An installer without a signature is downloaded but never
        /// run.
        /// </summary>
        private CommandsResponse UpdateVersion(PosServerState posState, ServerCommand command)
        {
            if (posState.IsLastVersion)
            {
                Log.Debug("Pos is already last version.");
                return CommandsResponse.CreateError("Pos is already last version.", CommandsResponse.CommandsErrorType.Unknown);
            }

            var parameters = command.CommandParametersJson.FromJson<UpdateVersionParameters>();

            var filePath = Path.Combine(CommonConstants.GetAppDataLocation("midaRex"), "UpdateVersion.exe");
            // A failed delete returns before any download, so the download never targets a file
            // that is still locked.
            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    Log.Error("Cannot delete file " + filePath, ex);
                    return CommandsResponse.CreateError("Failed to delete old installer file." + ex, CommandsResponse.CommandsErrorType.Unknown);
                }
            }

            try
            {
                using (var wc = new WebClient())
                {
                    wc.DownloadFile(new Uri(parameters.InstallerDownloadLink), filePath);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Cannot donwload file from " + parameters.InstallerDownloadLink + " to " + filePath, ex);
                return CommandsResponse.CreateError("Failed to download installer file." + ex, CommandsResponse.CommandsErrorType.Unknown);
            }

            if (!parameters.ResponseQueue.IsNullOrWhiteSpace())
            {
                // The file holds the queue name, one space, and the PosId.
                File.WriteAllText(CommonConstants.UpdateVersionResponseQueueFileName,
                    parameters.ResponseQueue + " " + posState.PosId);
            }

            if (parameters.InstallerSignature.IsNullOrEmpty())
            {
                Log.Debug("PosInstaller does not have a signature.");
                File.Delete(CommonConstants.UpdateVersionResponseQueueFileName);
                return CommandsResponse.CreateError("PosInstaller does not have a signature: it is not run.", CommandsResponse.CommandsErrorType.Unknown);
            }
            else
            {
                try
                {
                    Log.Debug("PosInstaller has signature.");

                    // The caller comes from the service locator and is disposed when the block
                    // ends, on both the success and the error returns.
                    using (var troubleshooterHolder = ServiceLocator.Current.GetInstance<ITroubleshooterCaller>())
                    {
                        if (!troubleshooterHolder.IsAlive())
                        {
                            File.Delete(CommonConstants.UpdateVersionResponseQueueFileName);
                            return CommandsResponse.CreateError("Troubleshooter is unavailable", CommandsResponse.CommandsErrorType.Unknown);
                        }

                        var response = troubleshooterHolder.RunApplication(filePath, parameters.InstallerSignature, parameters.CommandLineParameters);
                        // Any result other than Success returns an error that includes the
                        // response text.
                        if (response.ExecutionResult != RunApplicationResult.ExecuteApplicationResult.Success)
                        {
                            File.Delete(CommonConstants.UpdateVersionResponseQueueFileName);
                            return CommandsResponse.CreateError("Troubleshooter failed running installer with status: " + response, CommandsResponse.CommandsErrorType.Unknown);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Call to troubleshooter service failed.", ex);
                    File.Delete(CommonConstants.UpdateVersionResponseQueueFileName);
                    return CommandsResponse.CreateError("Call to troubleshooter service failed: " + ex, CommandsResponse.CommandsErrorType.Unknown);
                }
            }

            return CommandsResponse.Create();
        }
    }
}
