/*
 * Binding that groups the actions and conditions of one marketing campaign, with a priority and a
 * flag to stop further execution; it is serialized through DataContract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Front.Data;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
    [DataContract]
    public class MarketingCampaignActionConditionBinding
    {
        /// <summary>Для сериализации</summary>
        private MarketingCampaignActionConditionBinding()
        {
        }

        /// <summary>
        /// Creates a new binding with a fresh random id and empty action and condition lists;
        /// Priority starts at 0 and StopFurtherExecution at false.
        /// </summary>
        public MarketingCampaignActionConditionBinding(Guid marketingCampaignId)
        {
            Id = Guid.NewGuid();
            MarketingCampaignId = marketingCampaignId;

            Actions = new List<MarketingCampaignAction>();
            Conditions = new List<MarketingCampaignActionCondition>();
        }

        /// <summary>
        /// Not required when deserializing, so an incoming binding without an id gets Guid.Empty.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public Guid MarketingCampaignId { get; set; }

        [DataMember(IsRequired = true)]
        public int Priority { get; set; }

        [DataMember(IsRequired = true)]
        public bool StopFurtherExecution { get; set; }

        [DataMember(IsRequired = true)]
        public List<MarketingCampaignAction> Actions { get; set; }

        [DataMember(IsRequired = true)]
        public List<MarketingCampaignActionCondition> Conditions { get; set; }

        [DataMember(IsRequired = false)]
        public ActionConditionSection Section { get; set; }
    }
}
