/*
 * Request to change a legal entity's SMS balance by a signed amount, with a comment. A payload
 * missing any of the three members fails deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.SMS {
	[DataContract]
	public sealed class LegalEntityBalanceChange {
		[DataMember(IsRequired = true)]
		public Guid LegalEntityId { get; set; }

		[DataMember(IsRequired = true)]
		public int BalanceChange { get; set; }

		[DataMember(IsRequired = true)]
		public string Comment { get; set; }
	}
}
