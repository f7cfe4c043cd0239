/*
 * Abstract id-and-name base for user group entries. KnownType lists derived types so the
 * data-contract serializer can read and write them wherever this base type is declared. Both
 * members are required.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.UserGroup {
	[DataContract(Name = "idNameEntity")]
	[KnownType(typeof(IdNameEntity))]
	[KnownType(typeof(OrganizationIdNameInfo))]
	[KnownType(typeof(LegalEntityIdNameInfo))]
	[KnownType(typeof(IdCompanyIdAndName))]
	public abstract class IdNameEntity {
		protected IdNameEntity() {}

		protected IdNameEntity(Guid id, string name) {
			Id = id;
			Name = name;
		}

		[DataMember(Name = "id", IsRequired = true)]
		public Guid Id { get; set; }

		[DataMember(Name = "name", IsRequired = true)]
		public string Name { get; set; }
	}
}
