/*
 * Serialized as counterReadiness, where Disabled is zero and the default.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract(Name = "counterReadiness")]
public enum CounterReadiness
{
    [EnumMember]
    Disabled = 0,

    [EnumMember]
    InProgress = 1,

    [EnumMember]
    Ready = 2
}
