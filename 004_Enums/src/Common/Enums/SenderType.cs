/*
 * Sms sits at bit 7, apart from the low values 0 to 3.
 */
using System;

namespace jalneLio.Common.Enums;

[Flags]
public enum SenderType
{
    Web = 0,
    GooglePay = 1,
    AppleWallet = 2,
    Email = 3,
    Sms = 128,
}
