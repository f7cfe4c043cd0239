/*
 * Runs an action on each item in turn; an exception from the action stops the loop and propagates.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Framework.Common
{
    public static class EnumerableExtensions
    {
        public static void Foreach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
