/*
 * Adds a bulk-append method to the list of endorsement history entries.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    [JsonArray]
    public class EndorsementHistoryCollection : Collection<EndorsementHistoryInfo>
    {
        /// <summary>
        /// Appends each element in order through Items directly, without going through InsertItem.
        /// </summary>
        public void AddRange(IEnumerable<EndorsementHistoryInfo> collection)
        {
            foreach (var element in collection)
            {
                Items.Add(element);
            }
        }
    }//End of Class EndorsementHistoryCollection
}//End of Namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
