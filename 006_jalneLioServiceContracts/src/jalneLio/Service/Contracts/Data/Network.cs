/*
 * A network record: id, names, external and CRM ids, its pattern organization, transition status
 * and company id. All are required except CrmId.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public sealed class Network
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public string ExternalId { get; set; }

        /// <summary>
        /// The organization the network is patterned on. Organization.IsPatternOrganization
        /// compares an organization's own id against a field of this kind.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid PatternOrganizationId { get; set; }

        [DataMember(IsRequired = false)]
        public string CrmId { get; set; }

        [DataMember(IsRequired = true)]
        public bool ForcedSyncForAddedOrganizations { get; set; }

        [DataMember(IsRequired = true)]
        public TransitionStatus TransitionStatus { get; set; }

        /// <summary>
        /// A short, matching the CompanyId type used by IdAndCompanyId and Organization.
        /// </summary>
        [DataMember(IsRequired = true)]
        public short CompanyId { get; set; }
    }
}
