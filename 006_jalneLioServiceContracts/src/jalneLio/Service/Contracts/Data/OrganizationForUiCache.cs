/*
 * A trimmed-down organization record with only id, CRM and external ids, name, legal entity,
 * currency, company id, time zone and transition status. All are optional on the wire.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public sealed class OrganizationForUiCache
    {
        /// <summary>
        /// These members match ones on Organization, but nothing here copies them across, so each
        /// instance must be filled explicitly.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string CrmId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid LegalEntityId { get; set; }

        [DataMember]
        public string CurrencyIsoName { get; set; }

        [DataMember]
        public short CompanyId { get; set; }

        [DataMember]
        public string ExternalId { get; set; }

        [DataMember]
        public string TimeZoneId { get; set; }

        [DataMember]
        public TransitionStatus TransitionStatus { get; set; }
    }
}
