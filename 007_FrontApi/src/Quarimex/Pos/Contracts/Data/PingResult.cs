/*
 * Status answer of the configuration service's Ping. The constructor sets each of the nine
 * properties from the argument of the same name, in the same order. Every property is a
 * DataMember, so all nine are serialized. LastExchangeDate and NoExchangePeriod are nullable and
 * may go out as null.
 */
using System;
using System.Runtime.Serialization;

namespace Quarimex.Pos.Contracts.Data
{
    [DataContract]
    public class PingResult
    {
        /// <summary>
        /// DataContractSerializer does not run this constructor when reading. It fills the object
        /// through the public setters, which is why they are not read-only.
        /// </summary>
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

        [DataMember]
        public bool IsOffline { get; set; }
        [DataMember]
        public DateTime? LastExchangeDate { get; set; }
        [DataMember]
        public bool IsOfflineNotSupported { get; set; }
        [DataMember]
        public TimeSpan? NoExchangePeriod { get; set; }
        [DataMember]
        public bool IsProblemProcessingRequest { get; set; }
        [DataMember]
        public bool IsRabbitMqAvailable { get; set; }
        [DataMember]
        public bool IsLastVersion { get; set; }
        [DataMember]
        public bool IsPosSettingsAbsent { get; set; }
        [DataMember]
        public string LastErrorExchangeMessage { get; set; }
    }
}
