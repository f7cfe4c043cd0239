/*
 * Chooses between two Android pass targets: GooglePay or WalletPasses.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AppleWallet
{
	[DataContract]
	public enum AndroidPassType
	{
		[EnumMember]
		GooglePay,
		[EnumMember]
		WalletPasses
	}
}
