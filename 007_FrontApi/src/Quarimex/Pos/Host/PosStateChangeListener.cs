/*
 * Quartz job listener that requests a POS service restart after a job run when the shared
 * PosServerState is flagged for restart. It reports getServerCommandsJob as the job it watches,
 * but its callback does not check the job name itself. Only JobWasExecuted does any work.
 */
using System.Threading;
using System.Threading.Tasks;
using jalneLio.Common.Exceptions;
using Quartz;
using Quarimex.Pos.Domain;
using midaRex.Pos.Common;

namespace Quarimex.Pos.Host
{
	public class PosStateChangeListener : IJobListener
	{
		private readonly PosServerState posServerState;
		private readonly IPosUtils posUtils;

		public string ListeningJobName => "getServerCommandsJob";

		public string Name => ListeningJobName + "Listener";

		public PosStateChangeListener(PosServerState posServerState, IPosUtils posUtils)
		{
			this.posServerState = posServerState;
			this.posUtils = posUtils;
		}

		public Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
		{
			return Task.CompletedTask;
		}

		public Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
		{
			return Task.CompletedTask;
		}

		public Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, CancellationToken cancellationToken = default(CancellationToken))
		{
			// Runs whether or not the job threw; the flag is cleared before the restart call.
			if (!posServerState.NeedRestart)
			{
				return Task.CompletedTask;
			}
			posServerState.NeedRestart = false;
			posUtils.PosServiceRestart();
			return Task.CompletedTask;
		}
	}
}
