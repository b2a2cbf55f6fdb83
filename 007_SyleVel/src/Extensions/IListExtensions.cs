/*
 * Adds a sequence's items to an IList, at its end or at a given position; AddRange passes the
 * current count to InsertRange, which inserts the items one at a time in their original order.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Extensions
{
    public static class IListExtensions
    {
        /// <summary>
        /// AddRange extension
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="collection"></param>
        public static void AddRange<T>(this IList<T> list, IEnumerable<T> collection)
        {
            InsertRange(list, list.Count, collection);
        }

        /// <summary>
        /// InsertRange extension
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="index"></param>
        /// <param name="collection"></param>
        public static void InsertRange<T>(this IList<T> list, int index, IEnumerable<T> collection)
        {
            Guard.ArgumentNotNull(collection, "collection");

            // An index equal to Count is accepted and appends, which is how AddRange uses it.
            if (index > list.Count)
            {
                throw new ArgumentOutOfRangeException("index", "Index must be within the bounds of the list.");
            }

            foreach (T item in collection)
            {
                // The post-increment moves past each inserted item, so inserting A, B at 2 leaves
                // A at 2 and B at 3.
                list.Insert(index++, item);
            }
        }
    }
}
