/*
 * Holds active coverage entries, serialized as a plain JSON array; AddRange appends through the
 * inner Items list, which skips the InsertItem hook that Add would call.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    [JsonArray]
    public class ActiveCoverageCollection : Collection<ActiveCoverageInfo>
    {
        #region Public methods

        public void AddRange(IEnumerable<ActiveCoverageInfo> collection)
        {
            foreach (var item in collection)
            {
                Items.Add(item);
            }
        }

        #endregion Public methods
    }
}
