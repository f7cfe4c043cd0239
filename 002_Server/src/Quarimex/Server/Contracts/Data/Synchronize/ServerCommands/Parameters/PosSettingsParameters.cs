/*
 * Settings that a server command can carry for a POS. Each property is nullable, so any subset of
 * them can be left unset.
 */
using System;

namespace Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters
{
    public class PosSettingsParameters
    {
        public int? GuestsBatchSize { get; set; }
        public TimeSpan? OfflineThreshold { get; set; }
        /// <summary>
        /// The int timeouts and TTLs carry no unit in their type, unlike the TimeSpan periods; only
        /// ResyncIntervalInSeconds names its unit.
        /// </summary>
        public int? SynchronizeTimeout { get; set; }
        public int? SingleGuestSynchronizeTimeout { get; set; }
        public int? GetCommandsTimeout { get; set; }
        public int? SynchronizeTtl { get; set; }
        public TimeSpan? SentDataExpirationPeriod { get; set; }
        public bool? UseHttpSync { get; set; }
        public int? TimeSynchronizeTimeout { get; set; }
        public int? SingleGuestSynchronizeTtl { get; set; }
        public TimeSpan? OfflinePeriod { get; set; }
        public bool? ComboAutoPickEnabled { get; set; }
        public int? ResyncIntervalInSeconds { get; set; }
        public bool? UseWcf { get; set; }
        public bool? UseOnewaySync { get; set; }
    }
}
