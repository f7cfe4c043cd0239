/*
 * Field placements, with explicit values fixed for serialized numbers.
 */
namespace jalneLio.Service.Contracts.Data.AppleWallet
{
    public enum AppleWalletFieldPosition
    {
        Header = 0,
        Primary = 1,
        Secondary = 2,
        Auxiliary = 3,
        Back = 4
    }
}
