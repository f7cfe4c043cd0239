/*
 * Id, name and active flag of a user group, without its members. The parameterless constructor is
 * private, so other code must go through the three-value constructor.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.UserGroup {
	[DataContract(Name = "userGroupInfoLight")]
	[KnownType(typeof(UserGroupInfoLight))]
	public class UserGroupInfoLight {
		private UserGroupInfoLight() { }

		public UserGroupInfoLight(Guid id, string name, bool isActive) {
			Id = id;
			Name = name;
			IsActive = isActive;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; set; }

		[DataMember(IsRequired = true)]
		public string Name { get; set; }
		
		[DataMember(IsRequired = true)]
		public bool IsActive { get; set; }
	}
}
