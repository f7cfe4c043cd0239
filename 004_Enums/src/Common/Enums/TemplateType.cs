/*
 * Program template kinds serialized by data contract, where None is zero. Members 1 to 8 carry the
 * BraratroWeb prefix, and External, at 9, is the last member.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract]
public enum TemplateType
{
    [EnumMember]
    None = 0,

    [EnumMember]
    BraratroWebBonusProgram = 1,

    [EnumMember]
    BraratroWebDiscountProgram = 2,

    [EnumMember]
    BraratroWebNthDishProgram = 3,

    [EnumMember]
    BraratroWebManualOrderAnonymousDiscount = 4,

    [EnumMember]
    BraratroWebAutoOrderAnonymousDiscount = 5,

    [EnumMember]
    BraratroWebAutoDishAnonymousDiscount = 6,

    [EnumMember]
    BraratroWebPromotionsProgram = 7,

    [EnumMember]
    BraratroWebNthDishPromotionsProgram = 8,

    [EnumMember]
    External = 9
}
