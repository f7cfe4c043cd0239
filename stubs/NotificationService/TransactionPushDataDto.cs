// Stand-in for the separate notification service's contract TransactionPushDataDto (not in this repo):
// the base of jalneLio.Service.Contracts push DTOs, with only the members they set.
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace NotificationService.Contracts.Data.Request.Data
{
    [DataContract]
    public class TransactionPushDataDto
    {
        [DataMember, JsonProperty("id")]
        public Guid Id { get; set; }

        [DataMember, JsonProperty("organizationId")]
        public Guid OrganizationId { get; set; }

        [DataMember, JsonProperty("uocId")]
        public Guid? UocId { get; set; }

        [DataMember, JsonProperty("customerId")]
        public Guid CustomerId { get; set; }

        [DataMember, JsonProperty("notificationType")]
        public string NotificationType { get; set; }

        [DataMember, JsonProperty("transactionType")]
        public string TransactionType { get; set; }

        [DataMember, JsonProperty("changedOn")]
        public string ChangedOn { get; set; }

        [DataMember, JsonProperty("subscriptionPassword")]
        public string SubscriptionPassword { get; set; }
    }
}
