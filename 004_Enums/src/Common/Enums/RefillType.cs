/*
 * Serialized as refillType, and an unset value reads as Unspecified, which is zero.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract(Name = "refillType")]
public enum RefillType
{
    [EnumMember]
    Unspecified = 0,

    [EnumMember]
    FullSum = 1,

    [EnumMember]
    PaidSum = 2,

    [EnumMember]
    DontRefillWithPayment = 3
}
