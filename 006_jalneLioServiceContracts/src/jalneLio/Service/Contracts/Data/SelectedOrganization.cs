/*
 * Id, name and active flag of an organization; a payload missing any of the three fails
 * deserialization.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common;

namespace jalneLio.Service.Contracts.Data {
	[DataContract]
	public class SelectedOrganization {
		[DataMember(IsRequired = true)]
		public Guid Id { get; set; }
		[DataMember(IsRequired = true)]
		public string Name { get; set; }
		[DataMember(IsRequired = true)]
		public bool IsActive { get; set; }
	}
}
