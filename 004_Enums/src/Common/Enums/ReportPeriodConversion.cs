using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// AdoptToUserLocalTimeZone is 0, so it applies when nothing is set.
/// </summary>
[DataContract(Name = "ReportPeriodConversion")]
public enum ReportPeriodConversion
{
    [EnumMember]
    AdoptToUserLocalTimeZone = 0,

    /// <summary>
    /// Даты приходят в соответствии с временной зоной организации
    /// </summary>
    [EnumMember]
    AdoptToCompanyTimeZone = 1,

    [EnumMember]
    AdoptToUserChosenTimeZone = 2
}
