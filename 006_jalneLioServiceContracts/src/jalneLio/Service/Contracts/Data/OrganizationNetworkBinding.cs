/*
 * A flat record linking one organization to one network by ids, external ids and names. It also
 * holds whether the organization is the pattern, plus a CRM id.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class OrganizationNetworkBinding
    {
        /// <summary>
        /// The explicit Order values fix the element sequence in the serialized output to 1 through
        /// 8, instead of the serializer's default alphabetical order.
        /// </summary>
        [DataMember(IsRequired = true, Order = 1)]
        public Guid OrganizationId { get; set; }

        [DataMember(IsRequired = true, Order = 2)]
        public string OrganizationExternalId { get; set; }

        [DataMember(IsRequired = true, Order = 3)]
        public string OrganizationName { get; set; }

        [DataMember(IsRequired = true, Order = 4)]
        public Guid NetworkId { get; set; }

        [DataMember(IsRequired = true, Order = 5)]
        public string NetworkExternalId { get; set; }

        [DataMember(IsRequired = true, Order = 6)]
        public string NetworkName { get; set; }

        /// <summary>
        /// Set by whoever builds the record. Nothing here compares OrganizationId to a pattern id.
        /// </summary>
        [DataMember(IsRequired = true, Order = 7)]
        public bool IsPattern { get; set; }

        [DataMember(IsRequired = true, Order = 8)]
        public string CrmId { get; set; }
    }
}
