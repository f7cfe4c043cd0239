using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;
using midaRex.Pos.Synchronization.Services;

namespace midaRex.Pos.Common.Services
{
	public abstract class BaseQuarimexPosService
	{
		protected static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(BaseQuarimexPosService));

		private readonly ISessionManager sessionManager;

		protected BaseQuarimexPosService(ISessionManager sessionManager, UniformSynchronizeService syncService)
		{
			this.sessionManager = sessionManager;
			SyncService = syncService;
		}

		public static string TerminalIdForLog
		{
			get
			{
				var terminalId = ThreadLocalCollection.GetValue("terminalId");
				return terminalId == null ? string.Empty : $" (terminal {terminalId})";
			}
		}

		protected UniformSynchronizeService SyncService { get; }

		protected ISessionManager GetSessionManager() => sessionManager;
	}
}
