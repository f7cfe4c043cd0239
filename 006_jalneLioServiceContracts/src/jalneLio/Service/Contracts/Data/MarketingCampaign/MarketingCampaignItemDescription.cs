/*
 * Name, description and type name of a marketing campaign item, all required when deserializing.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
    [DataContract]
    public class MarketingCampaignItemDescription
    {
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        [DataMember(IsRequired = true)]
        public string TypeName { get; set; }
    }
}
