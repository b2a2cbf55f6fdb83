/*
 * Request body for adding additional interests to one vehicle of a quote; with opt-in
 * serialization, Json.NET reads and writes only the four [JsonProperty] members.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AddAdditionalInterestBundleRequest
    {
        [JsonProperty]
        public string DocumentId { get; set; }

        [JsonProperty]
        public int QuoteId { get; set; }

        [JsonProperty]
        public int VehicleId { get; set; }

        [JsonProperty]
        public List<AdditionalInterestRequest> AdditionalInterestRequests { get; set; }
    }
}
