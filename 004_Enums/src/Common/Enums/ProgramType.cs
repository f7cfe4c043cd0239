/*
 * Serialized as programType, and Money is zero, so an unset value reads as Money.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract(Name = "programType")]
public enum ProgramType
{
    [EnumMember]
    Money = 0,

    [EnumMember]
    Bonus = 1,

    [EnumMember]
    Product = 2,

    [EnumMember]
    Discount = 3,

    [EnumMember]
    Certificate = 4
}
