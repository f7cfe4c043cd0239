/*
 * Sender name to set for one wallet type; both members are required when deserializing.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.SMS {
	[DataContract]
	public sealed class LegalEntityWalletSetting {
		[DataMember(IsRequired = true)]
		public LegalEntityWalletType WalletType { get; set; }

		[DataMember(IsRequired = true)]
		public string Sender { get; set; }
	}
}
