/*
 * Clock synchronizer whose server time comes from the Main API through the client container. The
 * base class runs it on the given period.
 */
using System;
using jalneLio.Common.TimeSyncer;

namespace midaRex.Pos.Synchronization.Clients
{
    /// <summary>
    /// Time synchronizer against the Main server's clock.
    /// </summary>
    public class MainTimeSynchronizer : BaseTimeSynchronizer
    {
        private readonly ISyncClientContainer syncClientContainer;

        public MainTimeSynchronizer(ISyncClientContainer syncClientContainer, TimeSpan period)
            : base(period)
        {
            this.syncClientContainer = syncClientContainer;
        }

        /// <summary>
        /// Client is read again on each call, so a client swapped in after a settings change is
        /// used at once.
        /// </summary>
        protected override DateTime GetServerUtcTime() => syncClientContainer.Client.GetTime();
    }
}
