/*
 * Immutable record of one repeating job: the name used as its identity, the job type to run, and
 * the time between runs.
 */
using System;

namespace jalneLio.Base.Configuration.Quartz
{
    public class ScheduledJob
    {
        public ScheduledJob(string name, Type jobType, TimeSpan interval)
        {
            Name = name;
            JobType = jobType;
            Interval = interval;
        }

        public string Name { get; }
        public Type JobType { get; }
        public TimeSpan Interval { get; }
    }
}
