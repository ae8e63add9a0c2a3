using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Utility
{
    /// <summary>
    /// Reads one property of every item of a collection and returns its value when all items
    /// agree. The value is converted to TValue, so a long property can be read as an int.
    /// </summary>
    public static class EnumerableUtility
    {
        public static TValue GetCommonValueClass<TItem, TValue>(this IEnumerable<TItem> items, string propertyName, TValue fallback)
            where TValue : class
        {
            return GetCommonValue(items, propertyName, fallback);
        }

        public static TValue GetCommonValueEquatable<TItem, TValue>(this IEnumerable<TItem> items, string propertyName, TValue fallback)
            where TValue : IEquatable<TValue>
        {
            return GetCommonValue(items, propertyName, fallback);
        }

        public static TValue GetCommonValueConvertible<TItem, TValue>(this IEnumerable<TItem> items, string propertyName, TValue fallback)
            where TValue : IConvertible
        {
            return GetCommonValue(items, propertyName, fallback);
        }

        /// <summary>
        /// An empty collection, or items that differ, give the fallback. A null item counts as
        /// having the default value.
        /// </summary>
        private static TValue GetCommonValue<TItem, TValue>(IEnumerable<TItem> items, string propertyName, TValue fallback)
        {
            var property = typeof(TItem).GetProperty(propertyName);
            var common = fallback;
            bool first = true;
            foreach (var item in items)
            {
                object raw = item == null ? null : property.GetValue(item);
                TValue value = raw == null ? default(TValue) : raw is TValue ? (TValue)raw : (TValue)Convert.ChangeType(raw, typeof(TValue));
                if (first)
                {
                    common = value;
                    first = false;
                }
                else if (!EqualityComparer<TValue>.Default.Equals(common, value))
                {
                    return fallback;
                }
            }
            return common;
        }

        /// <summary>
        /// Hashes the items in order, so sequences with equal contents hash the same.
        /// </summary>
        internal static int SequenceHash<T>(this IEnumerable<T> items)
        {
            return items.Aggregate(17, (hash, value) => unchecked(hash * 31 + value.GetHashCode()));
        }
    }
}
