/*
 * Extends the message subscription contract with one optional integer, the average length of
 * subscriber names.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.MessageSubscription
{
    [DataContract]
    public class MessagesSubscriptionInfo : MessagesSubscription
    {
        [DataMember(IsRequired = false)]
        public int SubscriberNameAverageLength { get; set; }
    }
}
