/*
 * Starts a job scheduler with one job listener, and stops it.
 */
using System;
using Quartz;

namespace jalneLio.Base.Configuration.Quartz
{
    public interface ISchedulerHost
    {
        void Start(Func<(IJobListener listener, string jobName)> listenerFactory);

        void Stop(bool waitForJobsToComplete);
    }
}
