/*
 * Carries a guest action notification as a push payload, serialized under the camelCase JSON names
 * below. The constructor hands the common values to CommonTransactionPushDataDto, passing the enum
 * notification type as its name string, and then sets its own fields.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Push
{
    [DataContract]
    public class GuestActionNotificationRequestPushData : CommonTransactionPushDataDto
    {
        [DataMember, JsonProperty("sender")]
        public string Sender { get; set; }

        [DataMember, JsonProperty("phone")]
        public string Phone { get; set; }

        [DataMember, JsonProperty("text")]
        public string Text { get; set; }

        [DataMember, JsonProperty("orderNumber")]
        public int? OrderNumber { get; set; }

        [DataMember, JsonProperty("isDelivery")]
        public bool? IsDelivery { get; set; }

        [DataMember, JsonProperty("terminalGroupId")]
        public Guid? TerminalGroupId { get; set; }

        /// <summary>
        /// The argument order differs from the base call: subscriptionPassword comes before
        /// changedOn here but after it in the base. Both are strings, so a swap would compile
        /// silently.
        /// </summary>
        public GuestActionNotificationRequestPushData(Guid id, Guid organizationId, Guid? uocId,
            Guid customerId, string sender, string phone, string text, string subscriptionPassword, string changedOn,
            GuestSubscriptionNotificationTypes notificationType, string transactionType,
            int? orderNumber, bool? isDelivery, Guid? terminalGroupId)
            : base(organizationId, uocId, customerId, notificationType.ToString(), transactionType,
                changedOn, subscriptionPassword)
        {
            // Overwrites the random Id that the base constructor just assigned, so the caller's id
            // is the one sent.
            Id = id;
            Sender = sender;
            Phone = phone;
            Text = text;
            OrderNumber = orderNumber;
            IsDelivery = isDelivery;
            TerminalGroupId = terminalGroupId;
        }
    }
}
