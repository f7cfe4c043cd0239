/*
 * Consent state for personal data, where Unknown is zero and the default.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract]
public enum PersonalDataConsentStatus
{
    [EnumMember]
    Unknown = 0,

    [EnumMember]
    Given = 1,

    [EnumMember]
    Revoked = 2
}
