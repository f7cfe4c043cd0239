namespace Brarovo.Data
{
    /// <summary>Data class of the product's data model, used here only as a type.</summary>
    public class ProductSizeKey
    {
    }
}
