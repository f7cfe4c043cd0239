using System;
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract(Name = "counterPeriod")]
public enum CounterPeriod
{
    [EnumMember]
    AllTime = 0,

    [EnumMember]
    Day = 1,

    [EnumMember]
    Week = 2,

    [EnumMember]
    Month = 3,

    [EnumMember]
    Quarter = 4,

    [EnumMember]
    Year = 5,

    [EnumMember]
    WeekBegin = 6,

    [EnumMember]
    MonthBegin = 7,

    [EnumMember]
    Custom0 = 8,

    [EnumMember]
    Custom1 = 9,

    [EnumMember]
    Custom2 = 10,

    [EnumMember]
    Custom3 = 11,

    [EnumMember]
    Custom4 = 12,
}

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
