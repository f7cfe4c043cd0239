/*
 * Prepares the POS server state at startup inside one database transaction. It takes the POS id
 * from the single not-deleted DBVersion row, the sync domain, port and HTTP permission from
 * PosSettings, and sets the Main base URI. It then sets up the order file store in its default
 * folder.
 */
using System;
using System.Linq;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate;
using jalneLio.Common.Logging;
using midaRex.Pos.Synchronization.Helpers;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO;

namespace midaRex.Pos.Common
{
	public static class StartupHelper
	{
		/// <summary>
		/// Fills the POS state from the database: the POS id (made on the first start), the stored settings and the Main address.
		/// </summary>
		public static void InitPosState(ISessionManager sessionManager, PosServerState posServerState, Version assemblyVersion, ILog log, bool useWcf, bool useWcfBeforeRestart)
		{
			sessionManager.RunTransacted(session =>
			{
				// SingleOrDefault throws if more than one not-deleted row exists. When there is
				// none, a new row is added and its Id becomes the POS id.
				var dbVersion = Repositories.DBVersion.GetAll(session).SingleOrDefault(v => !v.IsDeleted)
				                ?? Repositories.DBVersion.Add(session, new DBVersion());
				var settings = session.TryGetSingleton<PosSettings>();

				// Missing settings give a null domain, port 0 and HTTP sync off. The resync
				// interval is passed back unchanged.
				posServerState.Init(assemblyVersion, dbVersion.Id, null, settings?.BizDomainToSync, settings?.BizPortToSync ?? 0,
					settings?.IsHttpSyncPermitted ?? false, null, posServerState.ResyncIntervalInSeconds, useWcf, useWcfBeforeRestart);
				SyncUriHolder.Instance.UpdateBaseUri(settings?.MainServerHost, settings?.BizPortToSync ?? 0);
				log.Info($"POS state initialized: PosId={dbVersion.Id}, settings {(settings == null ? "absent" : "present")}, useWcf={useWcf}.");
			});
			Repositories.Order.Initialize(null);
		}
	}
}
