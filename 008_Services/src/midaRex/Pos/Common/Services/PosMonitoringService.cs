using System;
using jalneLio.Common.Logging;
using Quarimex.Pos.Domain;

namespace midaRex.Pos.Common.Services
{
	/// <summary>
	/// Monitoring events of the POS server: written to the monitoring log with the POS's properties.
	/// </summary>
	public class PosMonitoringService
	{
		private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(PosMonitoringService));
		private readonly PosServerState posServerState;

		public PosMonitoringService(PosServerState posServerState)
		{
			this.posServerState = posServerState;
		}

		/// <summary>
		/// Null until the first LogOfflineStart. Nothing here clears it.
		/// </summary>
		public DateTime? OfflineStart { get; private set; }

		/// <summary>
		/// Expects UTC. The "u" format appends Z without converting, so a local time would print
		/// with the wrong zone.
		/// </summary>
		public void LogOfflineStart(DateTime utcNow)
		{
			OfflineStart = utcNow;
			Log.InfoFormat("POS {0} is offline since {1:u} (start). {2}", posServerState.PosId, utcNow, string.Join(", ", posServerState.GetProperties()));
		}
	}
}
