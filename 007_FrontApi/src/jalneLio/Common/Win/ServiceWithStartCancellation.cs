/*
 * A Windows service base whose OnStart runs StartServices on a thread-pool task, so the service
 * manager gets an answer at once. OnStop cancels the shared token that StartServices can watch,
 * waits for the start to finish and then calls StopServices. The console helpers go through the
 * same two methods.
 */
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;

namespace jalneLio.Common.Win
{
    /// <summary>
    /// A service whose start runs in the background and is cancelled when the service stops.
    /// </summary>
    public abstract class ServiceWithStartCancellation : ServiceBase
    {
        private Task startTask;

        protected CancellationTokenSource CancellationTokenSource { get; } = new CancellationTokenSource();

        protected abstract void StartServices();

        protected abstract void StopServices();

        protected override void OnStart(string[] args)
        {
            startTask = Task.Run(() => StartServices());
        }

        protected override void OnStop()
        {
            CancellationTokenSource.Cancel();
            // The wait is bounded: if the start has not ended after 30 seconds, StopServices still
            // runs alongside it.
            startTask?.Wait(System.TimeSpan.FromSeconds(30));
            StopServices();
        }

        protected virtual void HandlePowerEvent(PowerBroadcastStatus powerStatus)
        {
        }

        protected override bool OnPowerEvent(PowerBroadcastStatus powerStatus)
        {
            HandlePowerEvent(powerStatus);
            return true;
        }

        internal void StartInConsole() => OnStart(new string[0]);

        internal void StopInConsole() => OnStop();
    }
}
