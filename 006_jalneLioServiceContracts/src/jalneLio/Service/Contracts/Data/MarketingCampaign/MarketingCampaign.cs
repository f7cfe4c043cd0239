/*
 * Describes a marketing campaign as a data contract. It holds its identity, activity flags,
 * period, optional network or organization of origin, several user-facing name and description
 * variants, an image URL and a web promotion type. Members marked IsRequired must be present when
 * the contract is read, while the others may be absent and are left at their default values.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Front.Data;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
    [DataContract]
    public class MarketingCampaign
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public bool CanHoldMoney { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsActive { get; set; }

        /// <summary>
        /// Carried as a separate flag from IsActive. Nothing here derives one from the other or
        /// from PeriodFrom and PeriodTo, so whoever fills the object must set both.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsActiveByDates { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime PeriodFrom { get; set; }

        /// <summary>
        /// Required to be present, but nullable, so a campaign with no end date is sent with an
        /// explicit null.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? PeriodTo { get; set; }

        /// <summary>
        /// Both origin ids are optional and nullable. Either one, both or neither may be set.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? OriginNetworkId { get; set; }

        [DataMember(IsRequired = false)]
        public Guid? OriginOrganizationId { get; set; }

        [DataMember(IsRequired = false)]
        public string DescriptionForUsers { get; set; }

        [DataMember(IsRequired = false)]
        public string NameForUser { get; set; }

        [DataMember(IsRequired = false)]
        public string NameForUserText { get; set; }

        [DataMember(IsRequired = false)]
        public string NameForUserHtml { get; set; }

        [DataMember(IsRequired = false)]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Not nullable, so when it is absent on read it keeps the enum's zero value.
        /// </summary>
        [DataMember(IsRequired = false)]
        public BraratroWebPromotionType BraratroWebPromotionType { get; set; }
    }
}
