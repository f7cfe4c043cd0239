/*
 * Validation request carrying CRM ids and a target network id. Both are set once by the
 * constructor and must be present on the wire.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data {
	[DataContract]
	public class ValidateIncludeOrganizationsToNetworkData {
		public ValidateIncludeOrganizationsToNetworkData(string[] crmId, Guid networkId) {
			CrmId = crmId;
			NetworkId = networkId;
		}

		[DataMember(IsRequired = true)]
		public string[] CrmId { get; private set; }

		[DataMember(IsRequired = true)]
		public Guid NetworkId { get; private set; }
	}
}
