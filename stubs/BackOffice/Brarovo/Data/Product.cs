// Stand-in for the back-office host (not rebuilt here): a product (dish, service, penalty, ...) of the store.
using System.Collections.Generic;
using Brarovo.Framework.Common;

namespace Brarovo.Data
{
    public class Product : PersistedEntity
    {
        public string Name { get; set; }

        public string FullName { get; set; }

        public string NameLocal => Name;

        public ProductType Type { get; set; }

        public List<ProductSize> ProductSizes { get; set; }
    }
}
