using System;
using System.Collections.Generic;

namespace Entities.Classes.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Runs the action on each item of a collection, in order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
