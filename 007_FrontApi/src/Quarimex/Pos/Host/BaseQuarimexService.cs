/*
 * Windows service base that brings the POS host up in a fixed order and stops it on cancellation
 * or failure. StartServices asks the subclass for the lifetime scope, runs configuration, calls
 * the subclass's after-init hook, and then AfterWebInit starts server state, RabbitMQ listeners,
 * command processing, Quartz and time sync from that scope. Cancellation is checked between
 * stages. The scheduler host from the last stage is kept in a field so that StopServices and the
 * failure paths can stop it. Failure paths also write the useWcfBeforeRestart override back into
 * useWcf.
 */
using System;
using System.Collections.Specialized;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Converters;
using jalneLio.Base.Configuration.Quartz;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Exceptions;
using jalneLio.Common.Logging;
using jalneLio.Common.PC.Config;
using jalneLio.Common.TimeSyncer;
using jalneLio.Common.Win;
using jalneLio.Service.Contracts.Front.Exceptions;
using NHibernate;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO;
using midaRex.Pos.Common;
using midaRex.Pos.Common.Config;
using midaRex.Pos.Common.RequestPipeline;
using midaRex.Pos.Synchronization.Helpers;
using midaRex.Pos.Synchronization.Services;
using midaRex.Pos.Common.Services;
using RabbitMqClient;

namespace Quarimex.Pos.Host
{
	public abstract class BaseQuarimexService : ServiceWithStartCancellation
	{
		protected readonly ILog Log;
		private ISchedulerHost schedulerHost;
		private ILifetimeScope scope;

		protected BaseQuarimexService()
		{
			Log = DaldeZaLogManager.GetLogger(GetType());
			ServiceName = "QuarimexPosService";
			CanHandlePowerEvent = true;
		}

		/// <summary>
		/// Both flags are passed to StartupHelper.InitPosState during AfterWebInit.
		/// </summary>
		protected abstract bool UseWcf { get; }
    protected abstract bool UseWcfBeforeRestart { get; }

		protected override void StartServices()
		{
			try
			{
				Version assemblyVersion = GetAssemblyVersion();
				Log.Debug($"Configuring midaRex POS Service version {assemblyVersion}...");

				// The scope is kept in a field and is the only source of the services resolved in
				// AfterWebInit.
				scope = CallBeforeInit(CancellationTokenSource);

				// A stop requested during startup returns here without starting later stages, and
				// schedulerHost stays null.
				if (CancellationTokenSource.IsCancellationRequested)
				{
					return;
				}

				Init(CancellationTokenSource.Token);

				if (CancellationTokenSource.IsCancellationRequested)
				{
					return;
				}

				CallAfterInit(CancellationTokenSource);

				if (CancellationTokenSource.IsCancellationRequested)
				{
					return;
				}

				// Assigned only after every stage succeeds; if an earlier stage throws,
				// StopService receives null and does nothing to Quartz.
				schedulerHost = AfterWebInit(assemblyVersion, scope);
				Log.Debug("midaRex POS Service host ready.");
			}
			catch (OperationCanceledException e)
			{
				// Cancellation restores config and stops Quartz but, unlike the general failure
				// branch, leaves the process running.
				Log.LogException("Cancellation called.", e);
				Log.Debug("Trying to stop services...");
				RestoreConfigValuesIfRequired();
				StopService(schedulerHost);
			}
			catch (Exception e)
			{
				Log.LogException("Fatal error. Exception while starting midaRexPOS service.", e);
				Log.Debug("Trying to stop services...");
				RestoreConfigValuesIfRequired();
				StopService(schedulerHost);
				// Exit code 1 marks a startup failure, distinct from the -1 that StopService uses
				// when stopping itself fails.
				Environment.Exit(1);
			}
		}

		protected abstract Version GetAssemblyVersion();

		protected abstract ILifetimeScope CallBeforeInit(CancellationTokenSource cancellationToken);

		protected abstract void CallAfterInit(CancellationTokenSource cancellationTokenSource);

		private ISchedulerHost AfterWebInit(Version assemblyVersion, ILifetimeScope lifetimeScope)
		{
			PosServerState posServerState = lifetimeScope.Resolve<PosServerState>();
			StartupHelper.InitPosState(lifetimeScope.Resolve<ISessionManager>(), posServerState, assemblyVersion, Log, UseWcf, UseWcfBeforeRestart);

			StartRmqListeners(lifetimeScope);
			lifetimeScope.Resolve<PosMonitoringService>().LogOfflineStart(SystemTime.UtcNow);

			IPosUtils posUtils = lifetimeScope.Resolve<IPosUtils>();

			// A restart request from the configuration service calls PosServiceRestart, which in
			// the PosUtils class of this host ends the process with exit code 0.
			lifetimeScope.Resolve<QuarimexPosConfigurationService>().PosRestartRequested += (s, a) => { posUtils.PosServiceRestart(); };

			StartRequestCommandProcessing(lifetimeScope);

			// Static subscription: every later PosSettings change pushes the new main server host
			// and sync port into SyncUriHolder.
			Repositories.PosSettings.EntityChanged += PosSettings_EntityChanged;

			ISchedulerHost schedulerHost = StartQuartz(lifetimeScope);

			lifetimeScope.Resolve<BaseTimeSynchronizer>().StartTimer(true);

			lifetimeScope.Resolve<TimeResynchronizer>().Start();

			return schedulerHost;
		}

		private void Init(CancellationToken cancellationToken)
		{
			ConfigurationHelper.SubstituteLogManager();

			// Blocks on the async configuration; Wait with the token throws
			// OperationCanceledException when cancelled, which lands in the cancellation branch of
			// StartServices.
			ConfigurationHelper.Configure(cancellationToken).Wait(cancellationToken);
		}

		protected override void HandlePowerEvent(PowerBroadcastStatus powerStatus)
		{
			// Statuses not listed, such as BatteryLow or OemEvent, fall through without logging.
			switch (powerStatus)
			{
				case PowerBroadcastStatus.Suspend:
				case PowerBroadcastStatus.QuerySuspend:
				case PowerBroadcastStatus.QuerySuspendFailed:
				case PowerBroadcastStatus.ResumeAutomatic:
				case PowerBroadcastStatus.ResumeSuspend:
				case PowerBroadcastStatus.ResumeCritical:
				case PowerBroadcastStatus.PowerStatusChange:
					Log.Debug($"PowerBroadcastStatus changed to '{powerStatus}'");
					break;
			}
		}

		private ISchedulerHost StartQuartz(ILifetimeScope scope)
		{
			Log.Debug("Start quartz...");

			var schedulerHost = scope.ResolveNamed<ISchedulerHost>("schedulerHost");

			// The lambda supplies a PosStateChangeListener paired with the job name it reports,
			// getServerCommandsJob, resolving its services from the given scope.
			schedulerHost.Start(() =>
			{
				PosServerState posServerState = scope.Resolve<PosServerState>();
				IPosUtils posUtils = scope.Resolve<IPosUtils>();
				var listener = new PosStateChangeListener(posServerState, posUtils);
				return (listener, listener.ListeningJobName);
			});

			return schedulerHost;
		}

		private void StartRequestCommandProcessing(ILifetimeScope scope)
		{
			Log.Debug("Starting request commands from Main.");

			var commandsService = scope.Resolve<ServerCommandsService>();
			// Server commands are processed once here during startup, before Quartz is started.
			commandsService.ProcessServerCommands();
			commandsService.SendUpdateResponseIfNeeded();

			Log.Debug("Requesting commands from Main finished.");
		}

		private void StartRmqListeners(ILifetimeScope scope)
		{
			Log.Debug("Start RabbitMQ listeners...");
			RabbitMqListenerHoster listenerHoster = scope.Resolve<RabbitMqListenerHoster>();
			listenerHoster.StartAll();
		}

		private static void PosSettings_EntityChanged(object sender, ChangeEntityEventArgs<PosSettings> e)
		{
			SyncUriHolder.Instance.UpdateBaseUri(e.ChangedEntity.MainServerHost, e.ChangedEntity.BizPortToSync);
		}

		protected override void StopServices()
		{
			StopService(schedulerHost);
		}

		/// <summary>
		/// Writes the useWcfBeforeRestart value from the override file back into useWcf when the
		/// two differ. For example, useWcf=true and useWcfBeforeRestart=false lead to
		/// OverrideConfigValue("useWcf", false). Nothing changes if the override path is empty or
		/// either key is missing. Any exception, including bool.Parse rejecting a non-boolean
		/// value, is logged with both raw values instead of being thrown.
		/// </summary>
		private void RestoreConfigValuesIfRequired()
		{
			var useWcfValue = string.Empty;
			var useWcfBeforeRestartValue = string.Empty;
			try
			{
				var overrides = new NameValueCollection();
			  if (string.IsNullOrEmpty(ConfigUtils.LoadOverrides(overrides, Log)))
			  {
			    Log.Error("Failed to load current config override file. Path is empty.");
          return;
			  }

				useWcfValue = overrides["useWcf"];
				useWcfBeforeRestartValue = overrides["useWcfBeforeRestart"];
				if (useWcfValue == null || useWcfBeforeRestartValue == null)
				{
					return;
			  }

		    if (useWcfBeforeRestartValue != useWcfValue)
		    {
		      bool useWcf = bool.Parse(useWcfBeforeRestartValue);
          ConfigUtils.OverrideConfigValue("useWcf", useWcf, Log);
		    }
			}
			catch (Exception e)
			{
				Log.Error("Failed to restore old config values. useWcfBeforeRestart: "
									+ useWcfBeforeRestartValue
									+ " useWcf: "
									+ useWcfValue , e);
			}
		}

		private void StopService(ISchedulerHost host)
		{
			try
			{
				Log.Debug($"Stopping quartz.");
				// A null host, meaning startup never reached Quartz, is skipped by the
				// null-conditional call.
				host?.Stop(true);
				Log.Debug($"midaRex POS service has stopped successfully.");
			}
			catch (Exception e)
			{
				Log.LogException("Fatal error. Exception while stopping midaRexPOS service.", e);
				// Exit code -1 distinguishes a failed stop from the startup failure code 1.
				Environment.Exit(-1);
			}
		}
	}
}
