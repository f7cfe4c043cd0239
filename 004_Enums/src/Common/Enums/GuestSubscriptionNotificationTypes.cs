/*
 * Numbered from 1 and not flags like GuestSubscriptionTypes, so the default zero matches no
 * member.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract]
public enum GuestSubscriptionNotificationTypes
{
    [EnumMember]
    Wallet = 1,

    [EnumMember]
    Category = 2,

    [EnumMember]
    MagnetCard = 3,

    [EnumMember]
    ProgramParticipation = 4,

    [EnumMember]
    SimplePush = 5,
}
