// Stand-in for the back-office host (not rebuilt here): a product's type (Code 2: the tariff plug-in's penalties).
namespace Brarovo.Data
{
    public class ProductType
    {
        public int Code { get; set; }
    }
}
