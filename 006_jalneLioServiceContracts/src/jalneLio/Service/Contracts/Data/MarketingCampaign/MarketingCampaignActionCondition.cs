/*
 * Data contract for one condition of a marketing campaign, with the same id, binding, type name,
 * settings, description and name members as an action.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
    [DataContract]
    public class MarketingCampaignActionCondition
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Required yet nullable, so a null value still has to be sent explicitly.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid? BindingId { get; set; }

        [DataMember(IsRequired = true)]
        public string TypeName { get; set; }

        [DataMember(IsRequired = true)]
        public string Settings { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        [DataMember(IsRequired = false)]
        public string Name { get; set; }
    }
}
