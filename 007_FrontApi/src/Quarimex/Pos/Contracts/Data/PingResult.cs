using System;

namespace Quarimex.Pos.Contracts.Data
{
    public class PingResult
    {
        public PingResult(bool isOffline, DateTime? lastExchangeDate, bool isOfflineNotSupported, TimeSpan? noExchangePeriod,
            bool isProblemProcessingRequest, bool isRabbitMqAvailable, bool isLastVersion, bool isPosSettingsAbsent, string lastErrorExchangeMessage)
        {
            IsOffline = isOffline;
            LastExchangeDate = lastExchangeDate;
            IsOfflineNotSupported = isOfflineNotSupported;
            NoExchangePeriod = noExchangePeriod;
            IsProblemProcessingRequest = isProblemProcessingRequest;
            IsRabbitMqAvailable = isRabbitMqAvailable;
            IsLastVersion = isLastVersion;
            IsPosSettingsAbsent = isPosSettingsAbsent;
            LastErrorExchangeMessage = lastErrorExchangeMessage;
        }

        public bool IsOffline { get; set; }
        public DateTime? LastExchangeDate { get; set; }
        public bool IsOfflineNotSupported { get; set; }
        public TimeSpan? NoExchangePeriod { get; set; }
        public bool IsProblemProcessingRequest { get; set; }
        public bool IsRabbitMqAvailable { get; set; }
        public bool IsLastVersion { get; set; }
        public bool IsPosSettingsAbsent { get; set; }
        public string LastErrorExchangeMessage { get; set; }
    }
}
