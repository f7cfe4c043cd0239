/*
 * Barcode formats, with explicit values fixed for serialized numbers.
 */
namespace jalneLio.Service.Contracts.Data.AppleWallet
{
    public enum AppleWalletBarcodeType
    {
        QR = 0,
        PDF417 = 1,
        Aztec = 2,
        Code128 = 3
    }
}
