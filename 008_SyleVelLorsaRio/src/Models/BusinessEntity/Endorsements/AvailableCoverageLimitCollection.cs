/*
 * Holds the limit choices of one available coverage as a plain JSON array; AddRange throws on a
 * null source, then adds items one by one through Add in source order.
 */
using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    [JsonArray]
    public class AvailableCoverageLimitCollection : Collection<AvailableCoverageLimitInfo>
    {
        #region Public methods

        public void AddRange(IEnumerable<AvailableCoverageLimitInfo> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            foreach (AvailableCoverageLimitInfo limit in collection)
            {
                Add(limit);
            }
        }

        #endregion Public methods
    }
}
