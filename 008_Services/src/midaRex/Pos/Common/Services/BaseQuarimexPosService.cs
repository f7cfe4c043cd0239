/*
 * A base for POS services that holds the session manager, the synchronization service and a shared
 * logger. ProcessOnMain builds a handler that passes the request to Main through the
 * synchronization client, and its log line names the terminal when the current thread carries one.
 */
using System;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;
using midaRex.Pos.Common.RequestPipeline;
using midaRex.Pos.Synchronization.Clients;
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
				// A thread without a terminal id adds nothing to the log line; a thread with id 5
				// adds " (terminal 5)".
				return terminalId == null ? string.Empty : $" (terminal {terminalId})";
			}
		}

		protected UniformSynchronizeService SyncService { get; }

		protected ISessionManager GetSessionManager() => sessionManager;

		/// <summary>
		/// The request sent on to Main (through the client synchronization uses), which processes it; Main's answer.
		/// </summary>
		protected static IPosApiHandler<Tuple<CallContext, TRequest>, TResponse> ProcessOnMain<TRequest, TResponse>(ISyncClientContainer syncClientContainer, string method)
		{
			return new PosApiHandler<Tuple<CallContext, TRequest>, TResponse>(call =>
			{
				Log.Debug($"Request '{method}'{TerminalIdForLog} is sent to Main.");
				// Only the request in Item2 is sent, and the session in Item1 is not used.
				return syncClientContainer.Client.ProcessOnMain<TResponse>(method, call.Item2);
			});
		}
	}
}
