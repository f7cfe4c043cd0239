/*
 * Compact description of an organization with its legal entity, network, company number and status
 * flags. No member is required and only the default constructor exists, so a payload may omit any
 * field. Omitted strings then stay null, Guid members become Guid.Empty, flags false and CompanyId
 * zero.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data {
	
    [DataContract]
    public sealed class SimplifiedOrganization {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string CrmId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }

        [DataMember]
        public Guid LegalEntityId { get; set; }

        [DataMember]
        public string LegalEntityName { get; set; }

        [DataMember]
        public string CurrencyIsoName { get; set; }

        [DataMember]
        public short CompanyId { get; set; }

        [DataMember]
        public string NetworkName { get; set; }
        
        [DataMember]
        public bool IsActive { get; set; }
        
        [DataMember]
        public bool HasLicense { get; set; }
        
        [DataMember]
        public bool MarkedToDelete { get; set; }
        
        [DataMember]
        public TransitionStatus TransitionStatus { get; set; }
        
        /// <summary>
        /// Nullable, so an absent value stays null instead of becoming Guid.Empty.
        /// </summary>
        [DataMember]
        public Guid? UocId { get; set; }
    }
}
