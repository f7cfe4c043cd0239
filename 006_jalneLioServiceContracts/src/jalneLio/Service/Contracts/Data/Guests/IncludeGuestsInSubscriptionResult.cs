/*
 * Result with a count of included guests, a flag for showing an SMS balance notice, and the SMS
 * balance itself.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    public class IncludeGuestsInSubscriptionResult
    {
        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public bool ShowSmsBalanceNotification { get; set; }

        [DataMember]
        public int SmsBalance { get; set; }
    }
}
