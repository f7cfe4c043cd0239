/*
 * Push payload reporting a change in a guest's participation in a program; it adds the program id
 * and an exclusion flag to the common transaction data under camelCase JSON names.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;
using Newtonsoft.Json;

namespace jalneLio.Service.Contracts.Data.Push
{
    [DataContract]
    public class GuestParticipationInTheProgramChangedNotificationPushData : CommonTransactionPushDataDto
    {
        [DataMember]
        [JsonProperty("programId")]
        public Guid ProgramId { get; set; }

        [DataMember]
        [JsonProperty("isExcluded")]
        public bool IsExcluded { get; set; }

        /// <summary>
        /// The base constructor takes changedOn before subscriptionPassword, the reverse of this
        /// signature; both are strings, so a swap would compile silently. The enum is passed on as
        /// its name through ToString.
        /// </summary>
        public GuestParticipationInTheProgramChangedNotificationPushData(Guid id, Guid organizationId, Guid? uocId, GuestSubscriptionNotificationTypes notificationType, Guid customerId, string transactionType, string subscriptionPassword, 
            string changedOn, Guid programId, bool isExcluded) : base(organizationId, uocId, customerId, notificationType.ToString(), transactionType, changedOn, subscriptionPassword)
        {
            Id = id;
            ProgramId = programId;
            IsExcluded = isExcluded;
        }
    }
}
