/*
 * Counts from one guest import run.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.ScheduledTask {
	[DataContract]
	public class ScheduledImportGuestsResult {
		[DataMember]
		public int Imported { get; set; }

		[DataMember]
		public int Exists { get; set; }

		[DataMember]
		public int Failed { get; set; }

		/// <summary>
		/// Computed and not serialized. For example, 5 imported, 2 existing and 1 failed give 8.
		/// </summary>
		public int Processed => Imported + Exists + Failed;
	}
}
