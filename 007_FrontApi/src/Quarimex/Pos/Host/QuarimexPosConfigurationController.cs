/*
 * WCF configuration endpoint. It forwards settings, ping, command and sync requests to its
 * service. It also adds three admin operations, each guarded by a login and password check against
 * the stored POS settings: restarting the local database instance, backing it up, and granting a
 * Windows login database access. The admin logic lives in internal static methods that take the
 * session manager, service and factory as arguments. The instance methods pass in their own
 * through GetSessionManager.
 */
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Domain.BO;
using daldeZa.LocalDb;
using midaRex.Pos.Common.Services;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate;
using jalneLio.Common.Hibernate.DAL;
using jalneLio.Common.Logging;
using System;
using System.Security.Authentication;
using System.ServiceModel;
using System.Text;

namespace Quarimex.Pos.Host
{
	/// <summary>
	/// One instance serves all calls concurrently, and the controller keeps only read-only fields
	/// set in the constructor.
	/// </summary>
	[ServiceBehavior(
		InstanceContextMode = InstanceContextMode.Single,
		UseSynchronizationContext = false,
		ConcurrencyMode = ConcurrencyMode.Multiple
		)]
	[CallbackBehavior(UseSynchronizationContext = false)]
	public class QuarimexPosConfigurationController : BaseQuarimexController<QuarimexPosConfigurationService>, IQuarimexPosConfigurationService
	{
		private readonly IVendorSpecificFactory vendorSpecificFactory;
		private readonly HibernateSessionManager sessionManager;

		/// <summary>
		/// Virtual, so a subclass can supply a different session manager to the admin operations.
		/// </summary>
		protected virtual HibernateSessionManager GetSessionManager() => sessionManager;

		public QuarimexPosConfigurationController(
			HibernateSessionManager sessionManager,
			IVendorSpecificFactory vendorSpecificFactory,
			QuarimexPosConfigurationService service
			)
			: base(service)
		{
			this.vendorSpecificFactory = vendorSpecificFactory;
			this.sessionManager = sessionManager;
		}

		public void UpdateSettings(QuarimexPosSettings settings)
		{
			Service.UpdateSettings(settings);
		}

		public PingResult Ping()
		{
			return Service.Ping();
		}

		public void ForceGetCommands()
		{
			Service.ForceGetCommands();
		}

		public void ForceSynchronize()
		{
			Service.ForceSynchronize();
		}

		public void RestartLocalDbInstance(string login, string password)
		{
			RestartLocalDbInstance(GetSessionManager(), Service, vendorSpecificFactory, login, password);
		}

		internal static void RestartLocalDbInstance(HibernateSessionManager sessionManager, QuarimexPosConfigurationService service, IVendorSpecificFactory specificFactory, string login, string password)
		{
			// The settings are read in their own transaction and the credential check runs outside
			// it. A failed check throws AuthenticationException with the service's message before
			// anything is restarted.
			var posSettings = sessionManager.CallTransacted(session =>
				session.TryGetSingleton<PosSettings>()
			);

			var checkResult = service.CheckLoginPassword(posSettings, login, password);
			if (!checkResult.Success)
				throw new AuthenticationException(checkResult.Message);

			// The cast expects the vendor factory to return a LocalDb helper. Any other helper
			// type throws InvalidCastException.
			var connectionStringHelper = (LocalDbConnectionStringHelper)specificFactory.GetConnectionStringHelper();
			LocalDbInstanceHelper.RestartInstance(connectionStringHelper.GetInstanceName(), true);
		}

		public void BackupLocalDbInstance(string login, string password)
		{
			BackupLocalDbInstance(GetSessionManager(), Service, vendorSpecificFactory, login, password);
		}

		internal static void BackupLocalDbInstance(HibernateSessionManager sessionManager, QuarimexPosConfigurationService service, IVendorSpecificFactory specificFactory, string login, string password)
		{
			Log.Info("Database backup requested " + BaseQuarimexPosService.TerminalIdForLog);

			var posSettings = sessionManager.CallTransacted(session =>
				session.TryGetSingleton<PosSettings>()
			);

			var checkResult = service.CheckLoginPassword(posSettings, login, password);
			if (!checkResult.Success)
				throw new AuthenticationException(checkResult.Message);

			var initializer = specificFactory.GetDbInitializer();
			// The backup is written under the app data location from CommonConstants.
			initializer.BackupDatabase(CommonConstants.GetAppDataLocation("midaRex"));
		}

		public GrantAccessResult GrantAccess(string login, string password, string userName)
		{
			return GrantAccess(GetSessionManager(), Service, login, password, userName);
		}

		internal static GrantAccessResult GrantAccess(HibernateSessionManager sessionManager, QuarimexPosConfigurationService service, string login, string password, string userName)
		{
			Log.InfoFormat("GrantAccess requested for userName {0}{1}", userName, BaseQuarimexPosService.TerminalIdForLog);
			
			var posSettings = sessionManager.CallTransacted(session =>
				session.TryGetSingleton<PosSettings>()
			);

			var checkResult = service.CheckLoginPassword(posSettings, login, password);
			if (!checkResult.Success)
				throw new AuthenticationException(checkResult.Message);

			// A null name becomes empty. Closing brackets are doubled for the bracketed
			// identifier, and single quotes are doubled for the N'' literal. For example, a]b'c
			// gives a]]b'c and a]b''c.
			var bracketedName = (userName ?? string.Empty).Replace("]", "]]");
			var quotedName = (userName ?? string.Empty).Replace("'", "''");

			// The three statements run in separate transactions, so a failed step does not stop
			// the next one. Each error message is appended to sb.
			var sb = new StringBuilder();
            var success = false;
			try
			{
				sessionManager.RunTransacted(session =>
					session.CreateSQLQuery("CREATE LOGIN [" + bracketedName + "] FROM WINDOWS").ExecuteUpdate()
				);
			}
			catch (Exception ex)
			{
				Log.Error("Exception occurred when creating login", ex);
				sb.AppendLine(ex.Message);
			}
			try
			{
				sessionManager.RunTransacted(session =>
					session.CreateSQLQuery("GRANT CONNECT TO [" + bracketedName + "]").ExecuteUpdate()
				);
			}
			catch (Exception ex)
			{
				Log.Error("Exception occurred when granting connect", ex);
				sb.AppendLine(ex.Message);
			}

			try
			{
				sessionManager.RunTransacted(session =>
				{
					// Reaching the lines below means the role was granted: the flag turns true and
					// earlier error text is cleared. For example, a login that already exists
					// fails CREATE LOGIN but still yields success with only the success message.
					session.CreateSQLQuery("USE midaRexPOS;\r\nEXEC sp_addrolemember N'db_owner', N'" + quotedName + "'").ExecuteUpdate();

					var message = "GrantAccess successfully completed for userName " + userName;
                    success = true;
                    sb.Clear();
					sb.AppendLine(message);
					Log.Info(message);
				});
			}
			catch (Exception ex)
			{
				Log.Error("Exception occurred when giving role to the user", ex);
				sb.AppendLine(ex.Message);
			}        

            // success is true only when the role step completed, whatever happened in the first
            // two steps.
            return new GrantAccessResult(success, sb.ToString());
		}
	}
}
