/*
 * Whether MidaRex is used; NotUsed is zero, so it is the default.
 */
namespace jalneLio.Common.Enums;

public enum MidaRexUsage
{
    NotUsed = 0,
    Used = 1
}
