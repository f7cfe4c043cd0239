/*
 * Session kinds stored in a 16-bit short and serialized by data contract, where Default, zero, is
 * the value when none is set.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract]
public enum SessionType : short
{
    /// <summary>
    /// Обычная сессия
    /// </summary>
    [EnumMember]
    Default = 0,

    [EnumMember]
    HalfTime = 1,

    [EnumMember]
    ShortTime = 2,

    [EnumMember]
    Reports = 3,

    [EnumMember]
    LongRunning = 4,

    [EnumMember]
    ReadOnly = 5
}
