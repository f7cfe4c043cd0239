/*
 * Bundles a wallet program with its organization, whether Google Pay is used, the culture name of
 * the pattern organization and the form settings. Each is a required member with a camelCase wire
 * name.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AppleWallet
{
	[DataContract]
	public class AppleWalletData
	{
		[DataMember(Name = "appleWalletProgram", IsRequired = true)]
		public AppleWalletProgram AppleWalletProgram { get; set; }
		[DataMember(Name = "organization", IsRequired = true)]
		public Organization Organization { get; set; }
		[DataMember(Name = "isUsedGooglePay", IsRequired = true)]
		public bool IsUsedGooglePay { get; set; }
		[DataMember(Name = "patternOrganizationCultureName", IsRequired = true)]
		public string PatternOrganizationCultureName { get; set; }
		[DataMember(Name = "braratroWalletFormSettings", IsRequired = true)]
		public BraratroWalletFormSettings BraratroWalletFormSettings { get; set; }
	}
}
