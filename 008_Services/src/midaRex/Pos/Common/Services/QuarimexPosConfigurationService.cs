/*
 * Accepts POS settings pushed from a terminal, keeps them as one stored PosSettings record and
 * reacts to what changed. UpdateSettings checks the client protocol, overwrites the sync fields
 * from the shared PosServerState and fills RabbitMQ defaults. It then runs UpdateSettingsInternal
 * in a transaction, which returns UpdateSettingsStatus flags built by the comparison helpers. Each
 * flag triggers one follow-up: notifying sync clients, cleaning orders, cleaning the database,
 * resetting the MQ connection, raising PosRestartRequested, then fetching server commands before a
 * forced sync. A static lock serializes updates; Ping and CheckLoginPassword are separate queries.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using CommonServiceLocator;
using midaRex.Pos.Common.Config;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO;
using midaRex.Pos.Synchronization.Clients;
using midaRex.Pos.Synchronization.Services;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Exceptions;
using jalneLio.Common.Hibernate;
using jalneLio.Common.Logging;
using NHibernate;
using RabbitMqClient;
using Brarovo.Framework.Common;

namespace midaRex.Pos.Common.Services
{
	public class QuarimexPosConfigurationService : BaseQuarimexPosService
	{
		/// <summary>
		/// rabbitMqDefaultProtocol and rabbitMqDefaultPort are used only when incoming settings
		/// name an MQ host but leave protocol or port empty. databaseCleaner may be null, in which
		/// case a database reset request is only logged.
		/// </summary>
		public QuarimexPosConfigurationService(
			PosServerState posServerState,
			ISessionManager sessionManager,
			IOfflineStatusChecker offlineStatusChecker,
			IVendorSpecificFactory vendorSpecificFactory,
			ISyncClientContainer syncClientContainer,
			string rabbitMqDefaultProtocol,
			int rabbitMqDefaultPort,
			ServerCommandsService serverCommandsService,
			UniformSynchronizeService syncService,
			IDatabaseCleaner databaseCleaner)
			: base(sessionManager, syncService)
		{
			this.posServerState = posServerState;
			this.offlineStatusChecker = offlineStatusChecker;
			this.vendorSpecificFactory = vendorSpecificFactory;
			this.syncClientContainer = syncClientContainer;
			this.rabbitMqDefaultProtocol = rabbitMqDefaultProtocol;
			this.rabbitMqDefaultPort = rabbitMqDefaultPort;
			this.serverCommandsService = serverCommandsService;
			this.databaseCleaner = databaseCleaner;
		}

		/// <summary>
		/// Raised synchronously from inside the update lock, so handlers run while other
		/// UpdateSettings calls wait.
		/// </summary>
		public event EventHandler PosRestartRequested;

		public void UpdateSettings(QuarimexPosSettings settings)
		{
			Log.Debug($"Update settings requested{TerminalIdForLog}.");

			if (settings == null)
			{
				throw new ArgumentNullException("settings");
			}

			// Runs before the try block, so a too-new protocol reaches the caller as a plain
			// InvalidOperationException rather than being wrapped in a FaultException.
			CheckClientProtocol(settings);
			// The terminal's own values for these three fields are discarded; comparison and
			// storage always use the server state's values.
			settings.BizDomainToSync = posServerState.BizDomainToSync;
			settings.BizPortToSync = posServerState.BizPortToSync;
			settings.IsHttpSyncPermitted = posServerState.IsHttpSyncPermitted;
			try
			{
				lock (SyncObject)
				{
					// Defaults are filled before comparison, so a terminal that omits the port
					// still compares equal to a record stored earlier with the default port.
					ApplyRabbitDefaultsIfNeed(settings, rabbitMqDefaultProtocol, rabbitMqDefaultPort);

					// ResetDatabase and SettingsAreActual are returned alone by early exits, so
					// for them none of the other branches below run and the stored record is left
					// unchanged.
					UpdateSettingsStatus result = GetSessionManager().CallTransacted(session => UpdateSettingsInternal(session, settings));

					// Set only when at least one stored field actually differed and was
					// overwritten.
					if (result.HasFlag(UpdateSettingsStatus.UpdateSucceeded))
					{
						syncClientContainer.OnPosSettingsUpdated();
					}

					if (result.HasFlag(UpdateSettingsStatus.NewPosSettings))
					{
						Repositories.Order.Clean();
					}

					if (result.HasFlag(UpdateSettingsStatus.ResetDatabase))
					{
						Log.Warn($"Login or hostname was changed (new hostname: {settings.MainServerHost}, new login: {settings.Login}). Recreating database requested from Front.");
						// Without a cleaner this branch does nothing beyond the warning above.
						databaseCleaner?.CleanDb(vendorSpecificFactory.GetDbInitializer());
					}

					if (result.HasFlag(UpdateSettingsStatus.MqSettingsChanged))
					{
						Log.WarnFormat("MQ settings were changed (new mqProtocol:{0}, new mqHost: {1}, new mqPort:{2}, new mqLogin: {3}, new mqPassword: {4}).", settings.MqProtocol, settings.MqHost, settings.MqPort, settings.MqLogin, Util.Mask(settings.MqPassword));
						// The connection container is resolved from the service locator at this
						// point, not injected.
						ServiceLocator.Current.GetInstance<RabbitMqConnectionContainer>().ResetConnection();
					}

					if (result.HasFlag(UpdateSettingsStatus.NeedRestart))
					{
						Log.Warn("POS settings were changed so that restart is needed. Stopping service...");
						OnPosRestartRequested();
					}

					// Neither task is awaited, so the lock is released before they finish.
					// ContinueWith without options runs the synchronization even if fetching
					// commands faulted.
					if (result.HasFlag(UpdateSettingsStatus.UpdateSucceeded))
					{
                        ForceGetCommands()
                            .ContinueWith(_ =>
                            {
                                // синхронизацию требуется запускать только после получения серверных команд,
                                // т.к. они могут требовать очистки базы, что отразится на скорости синхронизации
                                ForceSynchronize();
                            });
                    }
				}
			}
			catch (WrongPosSettingsException ex)
			{
				// Catch order matters: the login mismatch must be matched before the general
				// handler, so it becomes an HTTP 409 Conflict instead of a fault.
				Log.Error("Update POS settings failed.", ex);
				throw new ApiException(ex.Message, HttpStatusCode.Conflict);
			}
			catch (Exception ex)
			{
				Log.Error("Update POS settings failed.", ex);
				throw new FaultException<Exception>(ex, new FaultReason(ex.Message), new FaultCode("UpdateSettings"), "UpdateSettings");
			}
		}

		public PingResult Ping()
		{
			// Offline details come from the checker inside a transaction; RabbitMQ availability,
			// version and last exchange error come from the in-memory server state.
			return GetSessionManager().CallTransacted(session =>
			               {
			                  OfflineStatus offlineStatus = this.offlineStatusChecker.GetOfflineStatus(session);

			                  return new PingResult(
			                     offlineStatus.IsOffline,
			                     offlineStatus.LastExchangeDate,
								 offlineStatus.IsOfflineNotSupported,
								 offlineStatus.NoExchangePeriod,
								 offlineStatus.IsProblemProcessingRequest,
			                     this.posServerState.IsRabbitMqAvailable,
			                     this.posServerState.IsLastVersion,
			                     offlineStatus.IsPosSettingsAbsent,
								 this.posServerState.SyncExchangeInfo.LastErrorExchangeMessage);
			               }
						   );
		}

		public Task ForceGetCommands()
		{
			// Returns the task so UpdateSettings can chain the synchronization after it.
			return Task.Factory.StartLong(() =>
			{
				Log.Debug($"Force get server commands requested{TerminalIdForLog}.");
                this.serverCommandsService.ProcessServerCommands();
			});
		}

		public void ForceSynchronize()
		{
			// The task is discarded, so callers return immediately and any exception from
			// Synchronize is not observed here.
			_ = Task.Factory.StartLong(() =>
			{
				Log.Debug($"Force synchronize requested{TerminalIdForLog}.");
				SyncService.Synchronize();
			});
		}

		/// <summary>
		/// A database reset is requested when either the login or the main server host differs from
		/// the stored values.
		/// </summary>
		private static bool NeedResetDatabase(QuarimexPosSettings settings, PosSettings existingSettings)
		{
			return LoginChanged(settings, existingSettings) || HostChanged(settings, existingSettings);
		}

		private static bool HostChanged(QuarimexPosSettings settings, PosSettings existingSettings)
		{
			// With no stored host, setting the first host never triggers a reset.
			if (string.IsNullOrEmpty(existingSettings.MainServerHost))
			{
				return false;
			}

			try
			{
				Uri oldHost = new Uri(existingSettings.MainServerHost);
				Uri newHost = new Uri(settings.MainServerHost);

				return !string.Equals(oldHost.Host, newHost.Host);
			}
			catch (Exception)
			{
				// If either value cannot be parsed, including a null new host, the raw strings are
				// compared ignoring case.
				return !string.Equals(existingSettings.MainServerHost, settings.MainServerHost, StringComparison.OrdinalIgnoreCase);
			}
		}

		private static bool LoginChanged(QuarimexPosSettings settings, PosSettings existingSettings)
		{
			// An empty stored login never counts as changed; otherwise the comparison ignores
			// case.
			return !string.IsNullOrEmpty(existingSettings.Login) && !string.Equals(existingSettings.Login, settings.Login, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Besides the MQ connection values, the sync domain, port and HTTP flag also count.
		/// Protocol, host and login ignore case; the password and the domain are compared exactly.
		/// Two nulls compare equal.
		/// </summary>
		private static bool MqSettingsChanged(QuarimexPosSettings settings, PosSettings existingSettings)
		{
			if (string.Equals(existingSettings.MqProtocol, settings.MqProtocol, StringComparison.InvariantCultureIgnoreCase)
				&& string.Equals(existingSettings.MqHost, settings.MqHost, StringComparison.InvariantCultureIgnoreCase)
				&& existingSettings.MqPort == settings.MqPort
				&& string.Equals(existingSettings.MqLogin, settings.MqLogin, StringComparison.InvariantCultureIgnoreCase)
				&& string.Equals(existingSettings.MqPassword, settings.MqPassword)
				&& existingSettings.IsHttpSyncPermitted == settings.IsHttpSyncPermitted 
				&& string.Equals(settings.BizDomainToSync,existingSettings.BizDomainToSync)
				&& settings.BizPortToSync == existingSettings.BizPortToSync)
			{
				return false;
			}
			
			return true;
        }
		/// <summary>
		/// Проверка логина/пароля
		/// </summary>
		/// <param name="posSettings">ссылка на сингелтон-объект PosSetting </param>
		///  <param name="login">логин</param>
		/// <param name="password">пароль</param>
		public LoginPasswordCheckResult CheckLoginPassword(PosSettings posSettings, string login, string password)
		{
			// A missing settings record lets any caller through with a success result.
			if (posSettings == null)
			{
				Log.Warn("PosSettings singleton is not initialized, skipping authentication.");
				return new LoginPasswordCheckResult(true, "PosSettings singleton is not initialized, skipping authentication.");
			}

			if (!string.Equals(posSettings.Login, login, StringComparison.OrdinalIgnoreCase))
			{
				string msg = $"Incorrect login '{login}'. Actual login {posSettings.Login}.";
				Log.Warn(msg);
				return new LoginPasswordCheckResult(false, msg);
			}
			// The supplied password is accepted if it equals the stored password or the hash
			// computed from it, so a client may send either form.
			if (!string.Equals(posSettings.Password, password) && !string.Equals(PasswordHelper.GetPasswordHash(posSettings.Password), password))
			{
				string msg = $"Wrong password {Util.Mask(password)}.";
				Log.Warn(msg);
				return new LoginPasswordCheckResult(false, msg);
			}
			return new LoginPasswordCheckResult(true, null);
		}

		/// <summary>
		/// Decides whether an update can be skipped entirely. A null UseWcf in the DTO makes the
		/// result false, so such requests always go on to UpdatePosSettings. MqHost is
		/// case-sensitive here, unlike in MqSettingsChanged.
		/// </summary>
		private static bool AreSettingsEqual(PosSettings settings, QuarimexPosSettings settingsDto)
		{
			if (settings == null)
			{
				throw new ArgumentNullException("settings");
			}
			if (settingsDto == null)
			{
				throw new ArgumentNullException("settingsDto");
			}

			return string.Equals(settings.Login, settingsDto.Login)
			       && string.Equals(settings.Password, settingsDto.Password)
			       && string.Equals(settings.MainServerHost, settingsDto.MainServerHost)
				   && string.Equals(settings.BizDomainToSync, settingsDto.BizDomainToSync)
				   && settings.IsHttpSyncPermitted == settingsDto.IsHttpSyncPermitted
				   && settings.BizPortToSync == settingsDto.BizPortToSync
				   && string.Equals(settings.MqProtocol, settingsDto.MqProtocol, StringComparison.InvariantCultureIgnoreCase)
				   && string.Equals(settings.MqHost, settingsDto.MqHost)
			       && settings.MqPort == settingsDto.MqPort
			       && string.Equals(settings.MqLogin, settingsDto.MqLogin)
			       && string.Equals(settings.MqPassword, settingsDto.MqPassword)
			       && settings.ClientProtocol == settingsDto.ClientProtocol
			       && settings.ClientTimeoutInSeconds.Equals(settingsDto.ClientTimeoutInSeconds)
			       && string.Equals(settings.Locale, settingsDto.Locale)
			       && settingsDto.UseWcf != null && settings.UseWcf == settingsDto.UseWcf;
		}

		/// <summary>
		/// Must run inside the transaction opened by UpdateSettings; the session is flushed before
		/// returning so persistence errors surface within it.
		/// </summary>
		private static UpdateSettingsStatus UpdateSettingsInternal(ISession session, QuarimexPosSettings settings)
		{
			PosSettings existingSettings = session.TryGetSingleton<PosSettings>();
			bool isNew = existingSettings == null;
			var result = UpdateSettingsStatus.None;
			// A first-time record skips login validation, the reset check and the equality
			// shortcut, and is always added.
			if (isNew)
			{
				existingSettings = new PosSettings();
				result |= UpdateSettingsStatus.NewPosSettings;
			}
			else
			{
				// Throws WrongPosSettingsException on a login mismatch, which aborts the
				// transaction before anything is written.
				ValidateSettings(settings, existingSettings);

				if (NeedResetDatabase(settings, existingSettings))
				{
					return UpdateSettingsStatus.ResetDatabase;
				}

				if (AreSettingsEqual(existingSettings, settings))
				{
					return UpdateSettingsStatus.SettingsAreActual;
				}
			}

			// These checks must run before UpdatePosSettings, because it copies the new values
			// onto existingSettings and later comparisons would find no difference. On a new
			// record this flag is set whenever the incoming password is non-null.
			if (existingSettings.Password != settings.Password)
			{
				result |= UpdateSettingsStatus.RestaurateurPasswordUpdated;
			}

			// A null UseWcf from the terminal means leave the setting alone, so it never requests
			// a restart.
			if (settings.UseWcf is not null && existingSettings.UseWcf != settings.UseWcf)
			{
				result |= UpdateSettingsStatus.NeedRestart;
			}

			if (MqSettingsChanged(settings, existingSettings))
			{
				result |= UpdateSettingsStatus.MqSettingsChanged;
			}

			if (UpdatePosSettings(settings, existingSettings))
			{
				result |= UpdateSettingsStatus.UpdateSucceeded;
			}

			if (isNew)
			{
				Repositories.PosSettings.Add(session, existingSettings);
			}
			else
			{
				Repositories.PosSettings.Update(session, existingSettings);
			}
			// Added or updated records are written out here so failures surface inside the
			// transaction rather than at commit.
			session.Flush();

			return result;
		}

		private static void ValidateSettings(QuarimexPosSettings settings, PosSettings existingSettings)
		{
			// Uses exact ordinal string comparison, so a login differing only in letter case is
			// also rejected.
			if (settings.Login != existingSettings.Login)
			{
				Log.Warn($"Recieved new login ({settings.Login}) that differs from existing ({existingSettings.Login}).");
				throw new WrongPosSettingsException(Resources.LoginDiffersFromExisting);
			}
		}

		private static void CheckClientProtocol(QuarimexPosSettings settings)
		{
			// Equal or lower terminal protocol versions are accepted; only a higher one is
			// refused.
			if (settings.ClientProtocol > CommonConstants.CurrentClientProtocol)
			{
				Log.Warn($"Client protocol version on terminal ({(int)settings.ClientProtocol}) is higher then on POS ({(int)CommonConstants.CurrentClientProtocol}).");
				throw new InvalidOperationException(Resources.PosClientProtocolVersionCantBeLower);
			}
		}

		/// <summary>
		/// Copies each differing field onto the stored entity and returns true if any was copied.
		/// The entity is mutated in place; the caller persists it.
		/// </summary>
		private static bool UpdatePosSettings(QuarimexPosSettings settings, PosSettings existingSettings)
		{
			bool isChanged = false;

			if (existingSettings.Login != settings.Login)
			{
				isChanged = true;
				Log.Debug("existingSettings.Login is changed");
				existingSettings.Login = settings.Login;
			}

			if (existingSettings.Password != settings.Password)
			{
				isChanged = true;
				Log.Debug("existingSettings.Password is changed");
				existingSettings.Password = settings.Password;
			}

			if (existingSettings.MainServerHost != settings.MainServerHost)
			{
				isChanged = true;
				Log.Debug("existingSettings.MainServerHost is changed");
				existingSettings.MainServerHost = settings.MainServerHost;
			}

			if (existingSettings.ClientProtocol != settings.ClientProtocol)
			{
				isChanged = true;
				Log.Debug("existingSettings.ClientProtocol is changed");
				existingSettings.ClientProtocol = settings.ClientProtocol;
			}

			if (existingSettings.ClientTimeoutInSeconds != settings.ClientTimeoutInSeconds)
			{
				isChanged = true;
				Log.Debug("existingSettings.ClientTimeoutInSeconds is changed");
				existingSettings.ClientTimeoutInSeconds = settings.ClientTimeoutInSeconds;
			}

			if (existingSettings.Locale != settings.Locale)
			{
				isChanged = true;
				Log.Debug("existingSettings.Locale is changed");
				existingSettings.Locale = settings.Locale;
			}

			if (existingSettings.MqProtocol != settings.MqProtocol)
			{
				isChanged = true;
				Log.Debug("existingSettings.MqProtocol is changed");
				existingSettings.MqProtocol = settings.MqProtocol;
			}

			if (existingSettings.MqHost != settings.MqHost)
			{
				isChanged = true;
				Log.Debug("existingSettings.MqHost is changed");
				existingSettings.MqHost = settings.MqHost;
			}

			if (existingSettings.MqPort != settings.MqPort)
			{
				isChanged = true;
				Log.Debug("existingSettings.MqPort is changed");
				existingSettings.MqPort = settings.MqPort;
			}

			if (existingSettings.MqLogin != settings.MqLogin)
			{
				isChanged = true;
				Log.Debug("existingSettings.MqLogin is changed");
				existingSettings.MqLogin = settings.MqLogin;
			}

			if (existingSettings.MqPassword != settings.MqPassword)
			{
				isChanged = true;
				Log.Debug("existingSettings.MqPassword is changed");
				existingSettings.MqPassword = settings.MqPassword;
			}

			if (existingSettings.BizDomainToSync != settings.BizDomainToSync)
			{
				isChanged = true;
				Log.Debug("existingSettings.BizDomainToSync is changed");
				existingSettings.BizDomainToSync = settings.BizDomainToSync;
			}

			if (existingSettings.BizPortToSync != settings.BizPortToSync)
			{
				isChanged = true;
				Log.Debug("existingSettings.BizPortToSync is changed");
				existingSettings.BizPortToSync = settings.BizPortToSync;
			}

			if (existingSettings.IsHttpSyncPermitted != settings.IsHttpSyncPermitted)
			{
				isChanged = true;
				Log.Debug("existingSettings.IsHttpSyncPermitted is changed");
				existingSettings.IsHttpSyncPermitted = settings.IsHttpSyncPermitted;
			}

			if (settings.UseWcf is not null && existingSettings.UseWcf != settings.UseWcf)
			{
				isChanged = true;
				Log.Debug("existingSettings.UseWcf is changed");

				// UseWcf is stored only when the config override succeeds. If it fails, isChanged
				// stays true but the stored value is kept, so the next identical request finds the
				// difference again.
				if (ConfigUtils.OverrideConfigValue("useWcf", settings.UseWcf.Value, Log))
				{
					existingSettings.UseWcf = settings.UseWcf.Value;
				}
			}

			Log.DebugFormat("Updated pos settings: {0}, isChanged = {1}", existingSettings, isChanged);

			return isChanged;
		}

		private static void ApplyRabbitDefaultsIfNeed(QuarimexPosSettings posSettingsDto, string rabbitMqDefaultProtocol, int rabbitMqDefaultPort)
		{
			// Without an MQ host no defaults are applied and empty MQ fields stay empty.
			if (string.IsNullOrWhiteSpace(posSettingsDto.MqHost))
			{
				return;
			}

			// Example: host "mq.local", port null, protocol blank with defaults "amqp" and 5672
			// become port 5672 and protocol "amqp".
			if (posSettingsDto.MqPort == null)
			{
				posSettingsDto.MqPort = rabbitMqDefaultPort;
			}

			if (string.IsNullOrWhiteSpace(posSettingsDto.MqProtocol))
			{
				posSettingsDto.MqProtocol = rabbitMqDefaultProtocol;
			}
		}

		/// <summary>
		/// Static, so updates are serialized across every instance of this service, not just per
		/// instance.
		/// </summary>
		private static readonly object SyncObject = new object();

		/// <summary>
		/// Success is true for valid credentials and for the missing-settings bypass; Message is
		/// null only on a normal success.
		/// </summary>
		public sealed class LoginPasswordCheckResult
		{
			public LoginPasswordCheckResult(bool success, string message)
			{
				this.Success = success;
				this.Message = message;
			}

			public bool Success { get; private set; }

			public string Message { get; private set; }
		}

		/// <summary>
		/// Flags combine through bitwise OR; for example UpdateSucceeded | MqSettingsChanged has
		/// the value 2 + 16 = 18. SettingsAreActual and ResetDatabase are returned on their own.
		/// </summary>
		[Flags]
		private enum UpdateSettingsStatus
		{
			None = 0,
			SettingsAreActual = 1,
			UpdateSucceeded = 1 << 1,
			ResetDatabase = 1 << 2,
			RestaurateurPasswordUpdated = 1 << 3,
			MqSettingsChanged = 1 << 4,
			NeedRestart = 1 << 5,
			NewPosSettings = 1 << 6
		}

		/// <summary>
		/// Signals a login mismatch; UpdateSettings maps it to a Conflict response.
		/// </summary>
		private sealed class WrongPosSettingsException : Exception
		{
			public WrongPosSettingsException(string message)
				: base(message)
			{
			}
		}

		/// <summary>
		/// Shared server state: supplies the sync fields copied onto incoming settings and the
		/// flags reported by Ping.
		/// </summary>
		private readonly PosServerState posServerState;
		private readonly IOfflineStatusChecker offlineStatusChecker;
		private readonly IVendorSpecificFactory vendorSpecificFactory;
		private readonly ISyncClientContainer syncClientContainer;
		private readonly string rabbitMqDefaultProtocol;
		private readonly int rabbitMqDefaultPort;
		private readonly ServerCommandsService serverCommandsService;
		private readonly IDatabaseCleaner databaseCleaner;

		/// <summary>
		/// With no subscribers the call does nothing. Derived classes can override it to change how
		/// a restart request is raised.
		/// </summary>
		protected virtual void OnPosRestartRequested()
		{
			PosRestartRequested?.Invoke(this, EventArgs.Empty);
		}
	}
}
