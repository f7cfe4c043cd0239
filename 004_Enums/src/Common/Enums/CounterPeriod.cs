/*
 * Serialized as counterPeriod, and its members are the period suffixes of AffectedCounters names.
 * Not every metric has every period, e.g. there is no OrdersCountWeekBegin flag.
 */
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
