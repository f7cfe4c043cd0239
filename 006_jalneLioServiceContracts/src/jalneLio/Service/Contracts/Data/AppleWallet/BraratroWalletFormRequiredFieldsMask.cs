/*
 * Bit flags that combine: Name | Email gives 3.
 */
using System;

namespace jalneLio.Service.Contracts.Data.AppleWallet
{
    [Flags]
    public enum BraratroWalletFormRequiredFieldsMask
    {
        None = 0,
        Name = 1 << 0,
        Email = 1 << 1,
        Birthday = 1 << 2
    }
}
