/*
 * Compares tree-menu change document items by value: two items are equal when product size key,
 * department and document all match, and the hash uses those same three values so hash-based
 * collections agree.
 */
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.Common
{
    public class TreeMenuChangeDocumentItemComparer : IEqualityComparer<TreeMenuChangeDocumentItem>
    {
        public bool Equals(TreeMenuChangeDocumentItem x, TreeMenuChangeDocumentItem y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            // Only one side is null here, since two nulls returned true above.
            if (x == null || y == null)
            {
                return false;
            }
            return Equals(x.ProductSizeKey, y.ProductSizeKey) && Equals(x.Department, y.Department) && Equals(x.Document, y.Document);
        }

        public int GetHashCode(TreeMenuChangeDocumentItem obj)
        {
            // The anonymous type's hash combines the three fields, so items equal under Equals
            // hash alike.
            return new {obj.ProductSizeKey, obj.Department, obj.Document}.GetHashCode();
        }
    }
}
