/*
 * Extension helpers for values, sequences and collections. NotIn is true when the value is absent
 * from the given set, using default equality. Set replaces a collection's contents with the given
 * items.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Common
{
    public static class CollectionExtensions
    {
        public static bool NotIn<T>(this T value, params T[] values)
        {
            return !values.Contains(value);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        /// <summary>
        /// The target is always cleared first, so null items leave it empty.
        /// </summary>
        public static void Set<T>(this ICollection<T> target, IEnumerable<T> items)
        {
            target.Clear();
            if (items == null)
                return;
            foreach (var item in items)
                target.Add(item);
        }
    }
}
