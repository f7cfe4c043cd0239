using System;
using System.Collections.Concurrent;
using jalneLio.Common.Logging;

namespace midaRex.Pos.Synchronization.Metrics
{
    /// <summary>
    /// Execution times of the POS API methods: count and average per method, written to the log.
    /// </summary>
    public class ExecTimeMetricService : IExecTimeMetricService
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(ExecTimeMetricService));
        private readonly ConcurrentDictionary<string, (long Count, TimeSpan Total)> metrics = new ConcurrentDictionary<string, (long Count, TimeSpan Total)>();

        public void Register(string methodName, TimeSpan elapsed)
        {
            // Under contention the update delegate may run more than once. It only builds a new
            // tuple, so a retry has no side effects.
            var metric = metrics.AddOrUpdate(methodName, (1, elapsed), (_, old) => (old.Count + 1, old.Total + elapsed));
            // Count is at least 1 here, so the average never divides by zero. Example: 3 calls
            // totalling 90 ms log 30 ms.
            Log.Debug($"{methodName}: {metric.Count} calls, {metric.Total.TotalMilliseconds / metric.Count:0} ms on average.");
        }
    }
}
