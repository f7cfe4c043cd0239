/*
 * Bundles a network with its organizations and a pattern organization id, all required on the
 * wire.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public sealed class NetworkWithOrganizations
    {
        [DataMember(IsRequired = true)]
        public Network Network { get; set; }

        [DataMember(IsRequired = true)]
        public IList<Organization> Organizations { get; set; }

        /// <summary>
        /// Set separately from Network.PatternOrganizationId; this type does not keep the two
        /// equal.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid PatternOrganizationId { get; set; }
    }
}
