/*
 * A short organization summary with id, name, legal person and logo URL. The contract name and
 * namespace are fixed in the attribute, so the wire identity does not follow this class's CLR
 * namespace.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
	[DataContract( Name = "SimplifiedDaldeZaOrganization", Namespace = "Brarovo.Card.Presentation.DTO" )]
    public class SimplifiedDaldeZaOrganization
	{
		[DataMember]
		public Guid DaldeZaOrganizationId { get; set; }

		[DataMember]
		public string OrganizationName { get; set; }

		[DataMember]
		public Guid? LegalPersonId { get; set; }

		[DataMember]
		public string LegalPersonName { get; set; }

		[DataMember]
		public string LogoImageUrl { get; set; }
	}
}
