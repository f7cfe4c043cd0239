/*
 * Kinds of value editor a setting can use: string, integer, decimal, boolean.
 */
namespace jalneLio.Service.Contracts.Data.Editors
{
    public enum EditorType
    {
        String = 0,
        Integer = 1,
        Decimal = 2,
        Boolean = 3
    }
}
