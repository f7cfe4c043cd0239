/*
 * Read-only product details: code, name, category, display name.
 */
namespace jalneLio.Service.Contracts.Data.Nomenclature
{
    public interface IProductInfo
    {
        string Code { get; }
        string Name { get; }
        string Category { get; }
        string DisplayName { get; }
    }
}
