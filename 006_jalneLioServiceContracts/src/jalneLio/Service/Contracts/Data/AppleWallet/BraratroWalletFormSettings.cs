/*
 * Holds only the mask of required form fields, sent under the wire name "formRequiredFields".
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AppleWallet
{
	[DataContract]
	public class BraratroWalletFormSettings
	{
		[DataMember(Name = "formRequiredFields", IsRequired = true)]
		public BraratroWalletFormRequiredFieldsMask FormRequiredFieldsMask { get; set; }
	}
}
