/*
 * Gives each counter a byte index from 0 to 27 in AffectedCounters order, so for each shared name
 * the flag equals 1 << index. For example, OrdersCountCustom4 is 27 here and 1 << 27 there.
 */
namespace jalneLio.Common.Enums;

public enum SequenceNumber : byte
{
    RefillWalletCountDay = 0,

    OrdersSumDay = 1,

    OrdersSumWeek = 2,

    OrdersSumMonth = 3,

    OrdersSumQuarter = 4,

    OrdersSumYear = 5,

    OrdersSumAllTime = 6,

    OrdersCountAllTime = 7,

    OrdersCountDay = 8,

    OrdersCountWeek = 9,

    OrdersCountMonth = 10,

    OrdersCountQuarter = 11,

    OrdersCountYear = 12,

    PayFromWalletDay = 13,

    PayFromWalletWeekBegin = 14,

    PayFromWalletMonthBegin = 15,

    OrdersCountMonthBegin = 16,

    OrdersSumMonthBegin = 17,

    OrdersSumCustom0 = 18,

    OrdersSumCustom1 = 19,

    OrdersSumCustom2 = 20,

    OrdersSumCustom3 = 21,

    OrdersSumCustom4 = 22,

    OrdersCountCustom0 = 23,

    OrdersCountCustom1 = 24,

    OrdersCountCustom2 = 25,

    OrdersCountCustom3 = 26,

    OrdersCountCustom4 = 27,
}
