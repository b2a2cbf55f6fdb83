/*
 * A JSON array of lookup entries. Its AddRange rejects a null sequence with ArgumentNullException,
 * then appends each entry in enumeration order, keeping duplicates and null entries.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup
{
    [JsonArray]
    public class LookupItemInfoCollection : Collection<LookupItemInfo> 
    {
        public void AddRange(IEnumerable<LookupItemInfo> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }
}
