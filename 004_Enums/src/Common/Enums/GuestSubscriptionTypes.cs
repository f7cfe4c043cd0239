/*
 * Subscription kinds as bit flags 1, 2, 4 and 8, where None is zero.
 */
using System;

namespace jalneLio.Common.Enums;

[Flags]
public enum GuestSubscriptionTypes
{
    None = 0,
    WalletBalanceChanges = 1,
    CategoryChanges = 2,
    MagnetCardChanges = 4,
    ProgramParticipationChanges = 8,
}
