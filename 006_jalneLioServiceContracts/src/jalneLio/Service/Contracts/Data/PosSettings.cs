/*
 * Carries per-organization POS settings as a data contract. The public constructor fills all three
 * members, and the private one can be used only by serializers and the class itself.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data {
	[DataContract]
	public sealed class PosSettings {
		private PosSettings() {}

		public PosSettings(Guid organizationId, TimeSpan? offlineThreshold, bool comboAutoPickupEnabled) {
			OrganizationId = organizationId;
			OfflineThreshold = offlineThreshold;
			ComboAutoPickupEnabled = comboAutoPickupEnabled;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; set; }

		/// <summary>
		/// Required means the element must be present, but it may hold a nil value.
		/// </summary>
		[DataMember(IsRequired = true)]
		public TimeSpan? OfflineThreshold { get; set; }

		[DataMember(IsRequired = true)]
		public bool ComboAutoPickupEnabled { get; set; }
	}
}
