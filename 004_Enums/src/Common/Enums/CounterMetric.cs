/*
 * Serialized as counterMetric, and its four members match the metric prefixes of AffectedCounters
 * names.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract(Name = "counterMetric")]
public enum CounterMetric
{
    [EnumMember]
    RefillWalletCount = 0,

    [EnumMember]
    OrdersSum = 1,

    [EnumMember]
    OrdersCount = 2,

    [EnumMember]
    PayFromWallet = 3
}
