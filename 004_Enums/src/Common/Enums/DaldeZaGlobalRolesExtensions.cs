/*
 * Returns true when the two role sets share any bit, and None on either side gives false.
 */
namespace jalneLio.Common.Enums;

public static class DaldeZaGlobalRolesExtensions
{
    public static bool HasAnyRole(this DaldeZaGlobalRoles currentRoles, DaldeZaGlobalRoles rolesToCompare)
    {
        return (currentRoles & rolesToCompare) != 0;
    }
}
