/*
 * Binds one organization to the permission flags a user holds there. With no parameterless
 * constructor, code must create it through the two-argument constructor.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public class OrganizationUserBinding
	{
		[DataMember(IsRequired = true)]
		public DaldeZaPermissions Permissions { get; set; }
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; set; }

		public OrganizationUserBinding(Guid organizationId, DaldeZaPermissions permissions)
		{
			Permissions = permissions;
			OrganizationId = organizationId;
		}

		public override string ToString()
		{
			return $"Rights:{Permissions}, OrganizationId:{OrganizationId}";
		}
	}
}
