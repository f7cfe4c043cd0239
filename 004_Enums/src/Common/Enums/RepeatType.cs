using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// Values start at 1 with no 0 member. A defaulted value is unnamed and fails DataContract
/// serialization.
/// </summary>
[DataContract]
public enum RepeatType
{
    /// <summary>
    /// Ежедневно
    /// </summary>
    [EnumMember]
    Daily = 1,

    /// <summary>
    /// Еженедельно
    /// </summary>
    [EnumMember]
    Weekly = 2,

    /// <summary>
    /// Ежемесячно
    /// </summary>
    [EnumMember]
    Monthly = 3,

    /// <summary>
    /// Ежегодно
    /// </summary>
    [EnumMember]
    Annually = 4
}
