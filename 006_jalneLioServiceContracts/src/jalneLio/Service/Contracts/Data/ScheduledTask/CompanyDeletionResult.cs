/*
 * Outcome of a company deletion task, held in public fields rather than properties; all three are
 * optional on the wire.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.ScheduledTask {
	[DataContract]
	public class CompanyDeletionResult {
		[DataMember]
		public bool IsLoginEntriesFilled;

		[DataMember]
		public bool IsLegalEntitiesFilled;

		[DataMember]
		public int SavedEntitiesCount;
	}
}
