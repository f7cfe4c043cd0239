/*
 * Carries the scope a caller works in: organization, network and legal entity ids with their
 * external string ids, the site permission value and a short company id, each a serializable
 * contract member.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public class AccessScopeInfo
	{
		[DataMember]
		public Guid OrganizationId { get; set; }

		[DataMember]
		public Guid NetworkId { get; set; }

		[DataMember]
		public Guid LegalEntityId { get; set; }

		[DataMember]
		public string OrganizationExternalId { get; set; }

		[DataMember]
		public string NetworkExternalId { get; set; }

		[DataMember]
		public DaldeZaPermissions SitePermissions { get; set; }

		[DataMember]
		public short CompanyId { get; set; }
	}
}
