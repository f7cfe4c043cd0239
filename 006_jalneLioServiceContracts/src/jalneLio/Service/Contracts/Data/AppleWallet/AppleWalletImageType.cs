/*
 * Image kinds, with explicit values fixed for serialized numbers.
 */
namespace jalneLio.Service.Contracts.Data.AppleWallet
{
    public enum AppleWalletImageType
    {
        Logo = 0,
        Icon = 1,
        Strip = 2
    }
}
