/*
 * Collects ProhibitedRiskRiskInfo records; AddRange appends each item of the given sequence in
 * enumeration order, keeping duplicates.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup
{
    public class ProhibitedRiskCollection : Collection<ProhibitedRiskRiskInfo>
    {
        public void AddRange(IEnumerable<ProhibitedRiskRiskInfo> collection)
        {
            foreach (var item in collection)
            {
                Add(item);
            }
        }
    }
}
