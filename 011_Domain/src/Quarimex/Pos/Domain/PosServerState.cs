/*
 * Holds the in-memory runtime state of a POS process: its identity, sync endpoint and transport
 * flags, and two exchange records. The constructor fills what it knows locally, and Init then
 * supplies the version, station id and sync settings. The resync interval changes only through
 * TryUpdateResyncInterval, which asks the time resynchronizer to accept the value first.
 */
using System;
using System.Collections.Generic;
using Quarimex.Common;
using Quarimex.Pos.Domain.Settings;
using jalneLio.Common;

namespace Quarimex.Pos.Domain
{
	public class PosServerState : IPropertiesProvider
	{
		private readonly ITimeResynchronizer timeResynchronizer;
		/// <summary>
		/// Volatile, so a value set by one thread is seen by other threads reading the flag without
		/// a lock; it starts as true.
		/// </summary>
		private volatile bool isSynchronizationEnabled = true;

		public PosServerState(ITimeResynchronizer timeResynchronizer)
		{
			this.timeResynchronizer = timeResynchronizer;

			// Exchange records exist from construction, so readers never find them null, and each
			// instance gets its own new SessionId.
			ResetExchangeInfo();
			MachineName = Environment.MachineName;
			SessionId = Guid.NewGuid();
		}

		public string BizDomainToSync { get; set; }

		public int BizPortToSync { get; set; }

		public string CrmId { get; set; }

		public bool IsHttpSyncPermitted { get; set; }

		/// <summary>
		/// Заставлять ждать все неотосланные сообщения на POS.
		/// </summary>
		public bool IsSynchronizationEnabled
		{
			get { return isSynchronizationEnabled; }
			set { isSynchronizationEnabled = value; }
		}

		/// <summary>
		/// Идентификатор последней установленной сессии
		/// </summary>
		public Guid? LastConfirmedSessionId { get; set; }

		/// <summary>
		/// Идентификатор сессии. Используется сервером, чтобы считать клиента новым после рестарта
		/// </summary>
		public Guid SessionId { get; private set; }

		/// <summary>
		/// Идентификатор станции
		/// </summary>
		public Guid PosId { get; private set; }

		/// <summary>
		/// Имя машины, на которой запущен процесс
		/// </summary>
		public string MachineName { get; private set; }

		public string AssemblyVersion { get; private set; }

		public ExchangeWithMainInfo SyncExchangeInfo { get; private set; }
		public ExchangeWithMainInfo GetCommandsExchangeInfo { get; private set; }

		// ReSharper disable once AutoPropertyCanBeMadeGetOnly.Global
		public bool IsRabbitMqAvailable { get; set; }
		public bool IsLastVersion { get; set; }
		public bool DatabaseEncryptionChanged { get; set; }
		public long KnownCommandsRevision { get; set; }
		public bool MaintenanceOnMain { get; set; }

		public int ResyncIntervalInSeconds { get; private set; }

		public bool UseWcf { get; set; }

		public bool UseWcfBeforeRestart { get; set; }

		public bool NeedRestart { get; set; }

		/// <summary>
		/// Until this runs, PosId is Guid.Empty and AssemblyVersion is null; a null assemblyVersion
		/// throws on ToString.
		/// </summary>
		public void Init(Version assemblyVersion, Guid posId, Guid? lastConfirmedSessionId, string bizDomainToSync,
			int bizPortToSync, bool isHttpSyncPermitted, string crmId, int resyncIntervalInSeconds, bool useWcf, bool useWcfBeforeRestart)
		{
			AssemblyVersion = assemblyVersion.ToString();
			PosId = posId;
			LastConfirmedSessionId = lastConfirmedSessionId;
			IsHttpSyncPermitted = isHttpSyncPermitted;
			BizDomainToSync = bizDomainToSync;
			BizPortToSync = bizPortToSync;
			CrmId = crmId;
			ResyncIntervalInSeconds = resyncIntervalInSeconds;
			UseWcf = useWcf;
			UseWcfBeforeRestart = useWcfBeforeRestart;
		}

		internal void ResetExchangeInfo()
		{
			// Both records are replaced with new objects rather than cleared, so code still
			// holding an old record keeps its old values.
			SyncExchangeInfo = new ExchangeWithMainInfo();
			GetCommandsExchangeInfo = new ExchangeWithMainInfo();
		}

		public IDictionary<string, string> GetProperties()
		{
			// Before Init, AssemblyVersion is null and PosId is Guid.Empty in this map; CrmId can
			// also be null.
			return new Dictionary<string, string>
			{
				{"PosId", PosId.ToString()},
				{"CrmId", CrmId},
				{"AssemblyVersion", AssemblyVersion},
				{"MachineName", MachineName}
			};
		}

		public bool TryUpdateResyncInterval(int resyncInSeconds)
		{
			// Returns false and keeps the old interval when there is no resynchronizer or it
			// rejects the value; e.g. a rejected 300 leaves ResyncIntervalInSeconds unchanged.
			var resyncChangeResult = timeResynchronizer?.TryApplyIntervalChange(resyncInSeconds) == true;
			if (!resyncChangeResult) return false;
			ResyncIntervalInSeconds = resyncInSeconds;
			return true;
		}
	}
}
