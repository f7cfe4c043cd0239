/*
 * Calls Synchronize on a shared BaseTimeSynchronizer from its own timer, first after one interval,
 * and lets the interval change while running.
 */
using System;
using System.Threading;
using Quarimex.Common;

namespace jalneLio.Common.TimeSyncer
{
    /// <summary>
    /// Measures the server time again every resync interval (the interval can be changed by a settings command).
    /// </summary>
    public class TimeResynchronizer : ITimeResynchronizer, IDisposable
    {
        private readonly BaseTimeSynchronizer timeSynchronizer;
        private TimeSpan interval;
        private Timer timer;

        public TimeResynchronizer(BaseTimeSynchronizer timeSynchronizer, TimeSpan interval)
        {
            this.timeSynchronizer = timeSynchronizer;
            this.interval = interval;
        }

        public void Start()
        {
            timer = new Timer(_ => timeSynchronizer.Synchronize(), null, interval, interval);
        }

        public bool TryApplyIntervalChange(int resyncIntervalInSeconds)
        {
            // Zero or negative seconds are refused and leave the interval as it was.
            if (resyncIntervalInSeconds <= 0)
            {
                return false;
            }
            interval = TimeSpan.FromSeconds(resyncIntervalInSeconds);
            // Change restarts the countdown, so the next sync is one full new interval away;
            // before Start only the stored interval changes, and Start then uses it.
            timer?.Change(interval, interval);
            return true;
        }

        public void Dispose() => timer?.Dispose();
    }
}
