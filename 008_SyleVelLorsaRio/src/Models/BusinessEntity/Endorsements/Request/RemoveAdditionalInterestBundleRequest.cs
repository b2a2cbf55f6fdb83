/*
 * Lists the numbers of the additional interests to remove from one vehicle on a quote, identified
 * by document, quote and vehicle IDs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class RemoveAdditionalInterestBundleRequest
    {
        [JsonProperty]
        public string DocumentId { get; set; }

        [JsonProperty]
        public int QuoteId { get; set; }

        [JsonProperty]
        public int VehicleId { get; set; }

        /// <summary>
        /// Not initialized, so it is null until a caller assigns a list.
        /// </summary>
        [JsonProperty]
        public List<int> AdditionalInterestNumbers{ get; set; }
    }
}
