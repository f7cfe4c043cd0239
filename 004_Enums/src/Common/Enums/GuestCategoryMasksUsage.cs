/*
 * Whether guest category masks are used; NotUsed is zero, the default.
 */
namespace jalneLio.Common.Enums;

public enum GuestCategoryMasksUsage
{
    NotUsed = 0,
    Used = 1
}
