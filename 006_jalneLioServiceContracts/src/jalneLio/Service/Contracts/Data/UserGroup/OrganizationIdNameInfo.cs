/*
 * Id and name of an organization, serialized under the contract name organizationIdNameInfo.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.UserGroup {
	[DataContract(Name = "organizationIdNameInfo")]
	public class OrganizationIdNameInfo : IdNameEntity {
		protected OrganizationIdNameInfo() {}

		public OrganizationIdNameInfo(Guid id, string name) : base(id, name) {
			Id = id;
			Name = name;
		}
	}
}
