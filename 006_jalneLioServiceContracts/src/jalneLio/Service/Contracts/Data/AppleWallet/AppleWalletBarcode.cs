/*
 * Barcode entry of a wallet pass, carrying only its type under the wire name "barcodeType".
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AppleWallet
{
	[DataContract]
	public class AppleWalletBarcode
	{
		public AppleWalletBarcode(AppleWalletBarcodeType barcodeType)
		{
			BarcodeType = barcodeType;
		}

		[DataMember(Name = "barcodeType", IsRequired = true)]
		public AppleWalletBarcodeType BarcodeType { get; protected set; }
	}
}
