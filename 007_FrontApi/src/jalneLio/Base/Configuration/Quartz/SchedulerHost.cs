/*
 * Builds a Quartz scheduler with four worker threads, attaches one job listener to a single job
 * key, schedules every given job on a simple repeating trigger, then starts it. Start blocks on
 * each asynchronous Quartz call; Stop shuts the scheduler down and does nothing if Start never
 * ran.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;

namespace jalneLio.Base.Configuration.Quartz
{
    /// <summary>
    /// Quartz scheduler running the given jobs at their intervals (first run one interval after the start).
    /// </summary>
    public class SchedulerHost : ISchedulerHost
    {
        private readonly IEnumerable<ScheduledJob> jobs;
        private IScheduler scheduler;

        public SchedulerHost(IEnumerable<ScheduledJob> jobs)
        {
            this.jobs = jobs;
        }

        public void Start(Func<(IJobListener listener, string jobName)> listenerFactory)
        {
            var properties = new NameValueCollection { ["quartz.scheduler.instanceName"] = "PosScheduler", ["quartz.threadPool.threadCount"] = "4" };
            scheduler = new StdSchedulerFactory(properties).GetScheduler().GetAwaiter().GetResult();

            // The factory is called once; its listener hears only the job keyed by that name in
            // the default group, which matches a job below whose Name equals jobName.
            var (listener, jobName) = listenerFactory();
            scheduler.ListenerManager.AddJobListener(listener, KeyMatcher<JobKey>.KeyEquals(new JobKey(jobName)));

            foreach (var job in jobs)
            {
                var detail = JobBuilder.Create(job.JobType).WithIdentity(job.Name).Build();
                // With an interval of 5 minutes the first run comes 5 minutes after Start, then
                // one every 5 minutes forever; the trigger is named after the job plus Trigger.
                var trigger = TriggerBuilder.Create()
                    .WithIdentity(job.Name + "Trigger")
                    .StartAt(DateTimeOffset.UtcNow.Add(job.Interval))
                    .WithSimpleSchedule(s => s.WithInterval(job.Interval).RepeatForever())
                    .Build();
                scheduler.ScheduleJob(detail, trigger).GetAwaiter().GetResult();
            }
            scheduler.Start().GetAwaiter().GetResult();
        }

        public void Stop(bool waitForJobsToComplete)
        {
            scheduler?.Shutdown(waitForJobsToComplete).GetAwaiter().GetResult();
        }
    }
}
