/*
 * A Quartz job that runs the uniform synchronization, resolved through the service locator; Quartz
 * does not run two executions of this job at once.
 */
using System.Threading.Tasks;
using CommonServiceLocator;
using midaRex.Pos.Synchronization.Services;
using Quartz;

namespace Quarimex.Pos.Host
{
	[DisallowConcurrentExecution]
	public class SynchronizeJob : IJob
	{
		public Task Execute(IJobExecutionContext context)
		{
			ServiceLocator.Current.GetInstance<UniformSynchronizeService>().Synchronize();
			return Task.CompletedTask;
		}
	}
}
