/*
 * A JSON array of vehicle coverage entries, built on Collection, which adds bulk add and
 * predicate-based remove.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    [JsonArray]
    public class VehicleCoverageCollection : Collection<VehicleCoverageInfo>
    {
        /// <summary>
        /// Throws on a null argument; otherwise adds the items one at a time through Add, so any
        /// Collection insert logic runs for each item.
        /// </summary>
        public void AddRange(System.Collections.Generic.IEnumerable<VehicleCoverageInfo> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }
            foreach (var item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Reverse buffers the whole query before the loop, so all indexes are found before any
        /// RemoveAt. Removing from the highest index down keeps the lower ones valid. Example: A,
        /// B, C, D with B and D matching gives indexes 1 and 3, removed as 3 then 1, and returns 2.
        /// </summary>
        public int Remove(Predicate<VehicleCoverageInfo> predicate)
        {
            var indexes = Items
                .Where(item => predicate(item))
                .Select(item => IndexOf(item))
                .Reverse();
            int count = 0;
            foreach (var index in indexes)
            {
                RemoveAt(index);
                count++;
            }
            return count;
        }
    }
}
