/*
 * Snapshot of the POS's link to Main, as OfflineStatusChecker fills it.
 */
using System;

namespace midaRex.Pos.Synchronization.Services
{
    public class OfflineStatus
    {
        public bool IsOffline { get; set; }
        public DateTime? LastExchangeDate { get; set; }
        public bool IsOfflineNotSupported { get; set; }
        /// <summary>
        /// Null when no exchange has ever succeeded.
        /// </summary>
        public TimeSpan? NoExchangePeriod { get; set; }
        public bool IsProblemProcessingRequest { get; set; }
        public bool IsPosSettingsAbsent { get; set; }
    }
}
