/*
 * Quartz job that processes server commands synchronously through the service locator;
 * DisallowConcurrentExecution keeps its runs from overlapping.
 */
using System.Threading.Tasks;
using CommonServiceLocator;
using midaRex.Pos.Synchronization.Services;
using Quartz;

namespace Quarimex.Pos.Host
{
	[DisallowConcurrentExecution]
	public class GetServerCommandsJob : IJob
	{
		public Task Execute(IJobExecutionContext context)
		{
			ServiceLocator.Current.GetInstance<ServerCommandsService>().ProcessServerCommands();
			return Task.CompletedTask;
		}
	}
}
