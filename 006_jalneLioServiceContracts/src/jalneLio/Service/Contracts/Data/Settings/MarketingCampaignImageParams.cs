/*
 * Carries two optional image URLs for a marketing campaign: a full-size one and a small one.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public sealed class MarketingCampaignImageParams
    {
        [DataMember(IsRequired = false)]
        public string ImageUrl { get; set; }

        [DataMember(IsRequired = false)]
        public string SmallImageUrl { get; set; }
    }
}
