/*
 * Carries three optional image URLs for an organization (promo, full-size and small); any of them
 * may be null.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public sealed class OrganizationImageParams
    {
        [DataMember(IsRequired = false)]
        public string PromoImageUrl { get; set; }

        [DataMember(IsRequired = false)]
        public string ImageUrl { get; set; }

        [DataMember(IsRequired = false)]
        public string SmallImageUrl { get; set; }
    }
}
