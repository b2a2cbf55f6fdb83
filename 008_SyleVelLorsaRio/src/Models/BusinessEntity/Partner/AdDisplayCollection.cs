/*
 * Holds ad display entries in an ordered collection and adds a bulk append that passes each item
 * through Add.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Partner
{
    public class AdDisplayCollection : Collection<AdDisplayInfo>
    {
        public void AddRange(IEnumerable<AdDisplayInfo> collection)
        {
            // A null sequence throws as soon as the loop starts; items are appended in enumeration
            // order, and duplicates are kept.
            foreach (var item in collection)
            {
                Add(item);
            }
        }
    }
}
