// Stand-in for the back-office host (not rebuilt here): a size scale of products.
using Brarovo.Framework.Common;

namespace Brarovo.Data
{
    public class ProductScale : PersistedEntity
    {
        public string NameLocal { get; set; }
    }
}
