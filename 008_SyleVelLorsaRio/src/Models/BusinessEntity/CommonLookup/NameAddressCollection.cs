/*
 * A collection of name-and-address records whose AddRange appends each item of the given sequence
 * in enumeration order, keeping duplicates.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup
{
    public class NameAddressCollection : Collection<NameAddressInfo>
    {
        public void AddRange(IEnumerable<NameAddressInfo> collection)
        {
            foreach (var item in collection)
            {
                Add(item);
            }
        }
    }
}
