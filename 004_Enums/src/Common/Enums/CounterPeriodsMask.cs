/*
 * Flags enum with one bit per CounterPeriod, placed at that period's numeric value, so periods
 * combine with |. A period value of 3 gives 1 << 3 = 8. Values must stay below 32, since C# masks
 * an int shift count to five bits.
 */
using System;

namespace jalneLio.Common.Enums;

[Flags]
public enum CounterPeriodsMask
{
    AllTime = 1 << (int)CounterPeriod.AllTime,
    Day = 1 << (int)CounterPeriod.Day,
    Week = 1 << (int)CounterPeriod.Week,
    Month = 1 << (int)CounterPeriod.Month,
    Quarter = 1 << (int)CounterPeriod.Quarter,
    Year = 1 << (int)CounterPeriod.Year,
    WeekBegin = 1 << (int)CounterPeriod.WeekBegin,
    MonthBegin = 1 << (int)CounterPeriod.MonthBegin,
    Custom0 = 1 << (int)CounterPeriod.Custom0,
    Custom1 = 1 << (int)CounterPeriod.Custom1,
    Custom2 = 1 << (int)CounterPeriod.Custom2,
    Custom3 = 1 << (int)CounterPeriod.Custom3,
    Custom4 = 1 << (int)CounterPeriod.Custom4,
}
