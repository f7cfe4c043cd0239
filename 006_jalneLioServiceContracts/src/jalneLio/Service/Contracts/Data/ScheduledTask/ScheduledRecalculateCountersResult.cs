/*
 * Result of a counter recalculation run. Date is nullable but required, so its element must be
 * sent even when it holds nil.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.ScheduledTask {
	[DataContract]
	public class ScheduledRecalculateCountersResult {
		[DataMember(IsRequired = true)]
		public DateTime? Date { get; set; }

		[DataMember(IsRequired = true)]
		public int Processed { get; set; }
	}
}
