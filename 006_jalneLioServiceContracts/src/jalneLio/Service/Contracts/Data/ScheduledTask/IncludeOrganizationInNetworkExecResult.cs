/*
 * Adds two nullable flags to the inherited conflict data; each stays null when it was not set or
 * not sent.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.ScheduledTask {
	[DataContract]
	public class IncludeOrganizationInNetworkExecResult : MigrateToNetworkConflicts {
		[DataMember]
		public bool? IsOrganizationHaveGuestCounters { get; set; }

		[DataMember]
		public bool? IsOrganizationEmpty { get; set; }
	}
}
