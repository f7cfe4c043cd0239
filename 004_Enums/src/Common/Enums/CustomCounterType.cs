/*
 * Serialized as customCounterType, and Days is its only member.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract(Name = "customCounterType")]
public enum CustomCounterType
{
    [EnumMember]
    Days = 0
}
