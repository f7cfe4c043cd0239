/*
 * Origin of a change, serialized as sourceOfChange, where Unknown is zero, so an unset value reads
 * as Unknown.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract(Name = "sourceOfChange")]
public enum SourceOfChange
{
    [EnumMember]
    Unknown = 0,

    [EnumMember]
    POS = 1,

    [EnumMember]
    API = 2,

    [EnumMember]
    UI = 3,

    [EnumMember]
    FileImport = 4,

    [EnumMember]
    RmsExchange = 5,

    [EnumMember]
    Wallet = 6
}
