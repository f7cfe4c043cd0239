/*
 * Records how long a named method took.
 */
using System;

namespace midaRex.Pos.Synchronization.Metrics
{
    public interface IExecTimeMetricService
    {
        void Register(string methodName, TimeSpan elapsed);
    }
}
