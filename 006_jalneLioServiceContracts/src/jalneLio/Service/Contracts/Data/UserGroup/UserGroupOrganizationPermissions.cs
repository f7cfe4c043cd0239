/*
 * Rights that a user group holds in one organization, with that organization's id and name. All
 * three members are required when deserializing.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.UserGroup
{
    using global::System;
    using jalneLio.Common.Enums;

    [DataContract(Name = "userGroupOrganizationPermissions")]
    [KnownType(typeof(UserGroupOrganizationPermissions))]
	public class UserGroupOrganizationPermissions {
		[DataMember(IsRequired = true)]
		public DaldeZaPermissions Permissions { get; set; }

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; set; }

		[DataMember(IsRequired = true)]
		public string OrganizationName { get; set; }

		/// <summary>
		/// Formats all three members on one line, printing Permissions through its enum ToString.
		/// </summary>
		public override string ToString() {
			return $"Rights:{Permissions}, OrganizationId:{OrganizationId}, OrganizationName:{OrganizationName}";
		}
	}
}
