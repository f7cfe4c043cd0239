/*
 * Id and name of a legal entity. The public constructor passes both to the base, and the protected
 * one serves serializers.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.UserGroup {
	[DataContract(Name = "legalEntityIdNameInfo")]
	[KnownType(typeof(LegalEntityIdNameInfo))]
	[KnownType(typeof(IdNameEntity))]
	public class LegalEntityIdNameInfo : IdNameEntity {
		protected LegalEntityIdNameInfo() {}

		public LegalEntityIdNameInfo(Guid id, string name) : base(id, name) {}
	}
}
