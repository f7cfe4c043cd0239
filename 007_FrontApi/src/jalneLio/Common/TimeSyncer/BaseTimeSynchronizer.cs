/*
 * Keeps ServerTimeOffset, the server's UTC clock minus the local UTC clock, null until a first
 * reading succeeds. Subclasses supply GetServerUtcTime; Synchronize runs directly or from the
 * timer set by StartTimer, and Dispose stops that timer.
 */
using System;
using System.Threading;
using jalneLio.Common.Logging;

namespace jalneLio.Common.TimeSyncer
{
    /// <summary>
    /// Measures, on a timer, the difference between this machine's clock and the server's.
    /// </summary>
    public abstract class BaseTimeSynchronizer : IDisposable
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(BaseTimeSynchronizer));
        private readonly TimeSpan period;
        private Timer timer;

        protected BaseTimeSynchronizer(TimeSpan period)
        {
            this.period = period;
        }

        public TimeSpan? ServerTimeOffset { get; private set; }

        protected abstract DateTime GetServerUtcTime();

        public void StartTimer(bool immediately)
        {
            // The first run comes at once or after one period, then one every period.
            timer = new Timer(_ => Synchronize(), null, immediately ? TimeSpan.Zero : period, period);
        }

        public void Synchronize()
        {
            try
            {
                // A server reading of 12:00:05 against a local 12:00:00 gives +5 seconds.
                ServerTimeOffset = GetServerUtcTime() - DateTime.UtcNow;
                Log.Debug($"Server time offset: {ServerTimeOffset}");
            }
            catch (Exception e)
            {
                // A failed reading is logged and the previous offset is kept.
                Log.Warn("Failed to get the server time: " + e.Message);
            }
        }

        public void Dispose() => timer?.Dispose();
    }
}
