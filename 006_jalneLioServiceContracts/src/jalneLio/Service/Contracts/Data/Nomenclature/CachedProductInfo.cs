/*
 * Immutable product info whose code, name and category are fixed at construction; DisplayName
 * always appends the code, e.g. name Tea with code 001 gives "Tea (001)".
 */
namespace jalneLio.Service.Contracts.Data.Nomenclature
{
    public class CachedProductInfo : IProductInfo
    {
        public CachedProductInfo(string code, string name, string category)
        {
            Code = code;
            Name = name;
            Category = category;
        }

        public string Code { get; }
        public string Name { get; }
        public string Category { get; }

        public string DisplayName => Name + " (" + Code + ")";
    }
}
