using System.Collections.Generic;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
  [DataClass("InventoryFirstStep")]
  public class InventoryFirstStep
  {
    /// <summary>
    /// Never null and never replaced; callers fill this list through Items.
    /// </summary>
    [NotNullField, HasDefaultValue]
    private readonly List<IncomingInventoryItem> items = new List<IncomingInventoryItem>();
    /// <summary>
    /// Измерения. Доступны только для чтения
    /// </summary>
    public List<IncomingInventoryItem> Items
    {
      get { return items; }
    }

    /// <summary>
    /// One entry per product; Dictionary.Add with a product already present throws.
    /// </summary>
    [NotNullField, HasDefaultValue]
    private readonly Dictionary<Product, decimal> disassembledProducts = new Dictionary<Product, decimal>();
    /// <summary>
    /// Расхлопанные продукты (ключ -- условная единица в которой расхлопан продукт, value -- нетто в этих самых условных единицах)
    /// </summary>
    public Dictionary<Product, decimal> DisassembledProducts
    {
      get { return disassembledProducts; }
    }
  }
}
