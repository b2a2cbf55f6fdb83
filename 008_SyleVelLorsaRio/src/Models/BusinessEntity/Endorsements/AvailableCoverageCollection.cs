/*
 * Holds available coverage offers, serialized as a plain JSON array; AddRange rejects a null
 * source up front, then adds each item through Add, so any InsertItem override runs once per item.
 */
using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    [JsonArray]
    public class AvailableCoverageCollection : Collection<AvailableCoverageInfo>
    {
        #region Public methods

        public void AddRange(IEnumerable<AvailableCoverageInfo> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            foreach (AvailableCoverageInfo coverage in collection)
            {
                Add(coverage);
            }
        }

        #endregion Public methods
    }
}
