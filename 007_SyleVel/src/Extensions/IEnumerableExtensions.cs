using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SyleVel.Extensions
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Applies a 'paging' operation to a result set
        /// </summary>
        /// <typeparam name="T">Element type</typeparam>
        /// <param name="items">Collection</param>
        /// <param name="startIndex">Zero-based index of first item to return</param>
        /// <param name="pageSize">Maximum of items to return</param>
        /// <returns></returns>
        public static IEnumerable<T> Paginate<T>(this IEnumerable<T> items, int startIndex, int pageSize)
        {
            // A start index past the end gives an empty sequence. Negative values behave as zero
            // in Skip and Take.
            return items.Skip(startIndex).Take(pageSize);
        }

        /// <summary>
        /// Applies a property name sort, if it exists
        /// </summary>
        /// <typeparam name="T">Element type</typeparam>
        /// <param name="items">Collection</param>
        /// <param name="fieldName">String name of a sortable field</param>
        /// <returns></returns>
        public static IEnumerable<T> PropertyNameOrderBy<T>(this IEnumerable<T> items, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return items;

            // fieldName is expected as "Property ASC" or "Property DESC", e.g. "Name ASC". Any
            // direction other than exactly "ASC" sorts descending, and a name with no space throws
            // IndexOutOfRangeException.
            var fieldParts = fieldName.Split(' '); // Must define delimiter
            // Only public properties are found, and the name match is case-sensitive. An unknown
            // property leaves the order unchanged.
            var pInfo = typeof(T).GetTypeInfo().GetProperty(fieldParts[0]);
            if (pInfo == null)
                return items;
            else if (fieldParts[1] == "ASC")
                return items.OrderBy(x => pInfo.GetValue(x, null));
            else
                return items.OrderByDescending(x => pInfo.GetValue(x, null));
        }

        /// <summary>
        /// Performs the specified action on each element of a sequence.
        /// </summary>
        /// <param name="items">Enumeration to traverse.</param>
        /// <param name="action">The action to perform on each item.</param>
        /// <exception cref="ArgumentNullException">items</exception>
        /// <exception cref="ArgumentNullException">action</exception>
        public static void ForEachItem<T>(this IEnumerable<T> items, Action<T> action)
        {
            Guard.ArgumentNotNull(items, "items");
            Guard.ArgumentNotNull(action, "action");

            // Count and ElementAt are reevaluated on each pass, so a lazy sequence is enumerated
            // again each time. Lists keep the item order stable.
            for (int i = 0; i < items.Count(); i++)
                action(items.ElementAt(i));
        }

        /// <summary>
        /// Performs the specified action on each element of a sequence.
        /// </summary>
        /// <param name="items">Enumeration to traverse.</param>
        /// <param name="action">The action to perform on each item.</param>
        /// <exception cref="ArgumentNullException">items</exception>
        /// <exception cref="ArgumentNullException">action</exception>
        public static void ForEachItem<T>(this IEnumerable<T> items, ForEachAction<T> action)
        {
            Guard.ArgumentNotNull(items, "items");
            Guard.ArgumentNotNull(action, "action");

            bool isDone = false;
            // isDone is checked before each item, so the item that sets it is still processed but
            // no later one is.
            for (int i = 0; i < items.Count() && !isDone; i++)
                action(items.ElementAt(i), ref isDone);
        }
    }
}
