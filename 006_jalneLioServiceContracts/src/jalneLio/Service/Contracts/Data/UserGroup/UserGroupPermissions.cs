/*
 * Permissions of one user group across organizations. The public constructor stores the given list
 * reference itself, so any later change the caller makes to that list shows up here. The private
 * constructor is left for serializers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.UserGroup {
	[DataContract(Name = "userGroupPermissions")]
	[KnownType(typeof(UserGroupPermissions))]
	public class UserGroupPermissions {
		private UserGroupPermissions() { }

		public UserGroupPermissions(Guid id, string name, List<UserGroupOrganizationPermissions> permissions) {
			Id = id;
			Name = name;
			Permissions = permissions;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; set; }

		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		[DataMember(IsRequired = true)]
		public List<UserGroupOrganizationPermissions> Permissions { get; set; }
	}
}
