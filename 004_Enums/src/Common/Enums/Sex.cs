/*
 * Serialized as sex, where NotSpecified is zero and the default.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract(Name = "sex")]
public enum Sex
{
    [EnumMember]
    NotSpecified = 0,

    [EnumMember]
    Male = 1,

    [EnumMember]
    Female = 2
}
