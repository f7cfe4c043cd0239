/*
 * Push payload for a wallet balance change: the change amount, the resulting balance, the wallet
 * id and optional order details, layered on the common transaction data with camelCase JSON names.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;
using Newtonsoft.Json;

namespace jalneLio.Service.Contracts.Data.Push
{
    [DataContract]
    public class WalletBalanceChangedSubscriptionNotificationPushData : CommonTransactionPushDataDto
    {
        [DataMember]
        [JsonProperty("sum")]
        public decimal Sum { get; set; }

        [DataMember]
        [JsonProperty("balance")]
        public decimal Balance { get; set; }

        /// <summary>
        /// The order fields are nullable, so a change that is not tied to an order can leave
        /// OrderId, OrderNumber, IsDelivery and TerminalGroupId null.
        /// </summary>
        [DataMember]
        [JsonProperty("orderId")]
        public Guid? OrderId { get; set; }

        [DataMember]
        [JsonProperty("orderNumber")]
        public int? OrderNumber { get; set; }

        [DataMember]
        [JsonProperty("isDelivery")]
        public bool? IsDelivery { get; set; }

        [DataMember]
        [JsonProperty("terminalGroupId")]
        public Guid? TerminalGroupId { get; set; }

        [DataMember]
        [JsonProperty("walletId")]
        public Guid WalletId { get; set; }

        /// <summary>
        /// Arguments reach the base constructor in a different order than they are declared here,
        /// with changedOn before subscriptionPassword; both are strings, so keep the mapping by
        /// name when editing. Id is set in the body because the base call does not take it.
        /// </summary>
        public WalletBalanceChangedSubscriptionNotificationPushData(Guid id, Guid organizationId, Guid? uocId, GuestSubscriptionNotificationTypes notificationType, Guid customerId, string transactionType, string subscriptionPassword,
            string changedOn, string url, SenderType targetSenderType, decimal sum, decimal balance, Guid? orderId, int? orderNumber, bool? isDelivery, Guid? terminalGroupId, Guid walletId)
            : base(organizationId, uocId, customerId, notificationType.ToString(), transactionType, changedOn, subscriptionPassword)
        {
            Id = id;
            Sum = sum;
            Balance = balance;
            OrderId = orderId;
            OrderNumber = orderNumber;
            IsDelivery = isDelivery;
            TerminalGroupId = terminalGroupId;
            WalletId = walletId;
        }
    }
}
