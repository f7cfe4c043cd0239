namespace Brarovo.Data
{
    /// <summary>Item of a menu change document: a product size in a department.</summary>
    public class TreeMenuChangeDocumentItem
    {
        public ProductSizeKey ProductSizeKey { get; set; }

        public DepartmentEntity Department { get; set; }

        public TreeMenuChangeDocument Document { get; set; }
    }
}
