/*
 * Gives each counter, a metric paired with a period, its own bit, so one int can hold any set of
 * counters. Bits 0 to 27 follow the same order as SequenceNumber. For example, OrdersSumMonthBegin
 * is 1 << 17 here and 17 there.
 */
using System;

namespace jalneLio.Common.Enums;

[Flags]
public enum AffectedCounters
{
    RefillWalletCountDay = 1 << 0,
    OrdersSumDay = 1 << 1,
    OrdersSumWeek = 1 << 2,
    OrdersSumMonth = 1 << 3,
    OrdersSumQuarter = 1 << 4,
    OrdersSumYear = 1 << 5,
    OrdersSumAllTime = 1 << 6,
    OrdersCountAllTime = 1 << 7,
    OrdersCountDay = 1 << 8,
    OrdersCountWeek = 1 << 9,
    OrdersCountMonth = 1 << 10,
    OrdersCountQuarter = 1 << 11,
    OrdersCountYear = 1 << 12,
    PayFromWalletDay = 1 << 13,
    PayFromWalletWeekBegin = 1 << 14,
    PayFromWalletMonthBegin = 1 << 15,
    OrdersCountMonthBegin = 1 << 16,
    OrdersSumMonthBegin = 1 << 17,
    OrdersSumCustom0 = 1 << 18,
    OrdersSumCustom1 = 1 << 19,
    OrdersSumCustom2 = 1 << 20,
    OrdersSumCustom3 = 1 << 21,
    OrdersSumCustom4 = 1 << 22,
    OrdersCountCustom0 = 1 << 23,
    OrdersCountCustom1 = 1 << 24,
    OrdersCountCustom2 = 1 << 25,
    OrdersCountCustom3 = 1 << 26,
    OrdersCountCustom4 = 1 << 27,

    /// <summary>
    /// These masks group one metric across all its periods, and a value touches a group when value
    /// &amp; mask is nonzero. The count and sum masks hold twelve bits each, wallet payment holds
    /// three and wallet refill one. Together they cover bits 0 to 27, with no bit shared between
    /// masks.
    /// </summary>
    AllOrdersCountPeriods = OrdersCountAllTime | OrdersCountDay | OrdersCountWeek | OrdersCountMonth |
                            OrdersCountQuarter | OrdersCountYear | OrdersCountMonthBegin |
                            OrdersCountCustom0 | OrdersCountCustom1 | OrdersCountCustom2 | OrdersCountCustom3 | OrdersCountCustom4,
    AllOrdersSumPeriods = OrdersSumAllTime | OrdersSumDay | OrdersSumWeek | OrdersSumMonth | OrdersSumQuarter |
                        OrdersSumYear | OrdersSumMonthBegin | OrdersSumCustom0 | OrdersSumCustom1 |
                        OrdersSumCustom2 | OrdersSumCustom3 | OrdersSumCustom4,
    AllPayFromWalletPeriods = PayFromWalletDay | PayFromWalletWeekBegin | PayFromWalletMonthBegin,
    AllRefillWalletCountPeriods = RefillWalletCountDay
}
