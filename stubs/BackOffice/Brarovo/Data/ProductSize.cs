// Stand-in for the back-office host (not rebuilt here): a size of a product.
using System;

namespace Brarovo.Data
{
    public class ProductSize
    {
        public Guid Id { get; set; }

        public string NameLocal { get; set; }
    }
}
