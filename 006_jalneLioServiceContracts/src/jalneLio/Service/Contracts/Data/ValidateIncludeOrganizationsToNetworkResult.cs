/*
 * Outcome of validating organizations for inclusion in a network. It is grouped as available,
 * scheduled-task and unavailable organization lists, a list of wrong CRM ids, and the network.
 * Values come only through the constructor, since the setters are private. The lists are stored as
 * given, so later changes the caller makes to them show up here. All five members must be present
 * when deserializing.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace jalneLio.Service.Contracts.Data {
	[DataContract]
	public class ValidateIncludeOrganizationsToNetworkResult {
		public ValidateIncludeOrganizationsToNetworkResult(
			IList<OrganizationShort> availableOrganizations,
			IList<OrganizationShort> scheduledTaskOrganizations,
			IList<OrganizationShort> unavailableOrganizations,
			IList<string> wrongCrmIdList,
			Network network) {
			AvailableOrganizations = availableOrganizations;
			ScheduledTaskOrganizations = scheduledTaskOrganizations;
			UnavailableOrganizations = unavailableOrganizations;
			WrongCrmIdList = wrongCrmIdList;
			Network = network;
		}

		[DataMember(IsRequired = true)]
		public IList<OrganizationShort> AvailableOrganizations { get; private set; }

		[DataMember(IsRequired = true)]
		public IList<OrganizationShort> ScheduledTaskOrganizations { get; private set; }

		[DataMember(IsRequired = true)]
		public IList<OrganizationShort> UnavailableOrganizations { get; private set; }

		[DataMember(IsRequired = true)]
		public IList<string> WrongCrmIdList { get; private set; }

		[DataMember(IsRequired = true)]
		public Network Network { get; private set; }
	}
}
