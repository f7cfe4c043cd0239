/*
 * Kinds of field data, with explicit values fixed for serialized numbers.
 */
namespace jalneLio.Service.Contracts.Data.AppleWallet
{
    public enum AppleWalletFieldDataType
    {
        Text = 0,
        Balance = 1,
        CardNumber = 2
    }
}
