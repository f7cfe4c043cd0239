/*
 * Wallet notification flags: SmsOnly is bit 1 and PushOnly bit 2, so together they make 3.
 */
using System;

namespace jalneLio.Common.Enums;

[Flags]
public enum WalletNotificationType
{
    None = 0,
    SmsOnly = 1 << 0,
    PushOnly = 1 << 1,
}
