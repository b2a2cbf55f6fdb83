/*
 * Describes changes to additional interests on one vehicle of a quote. Each change names an
 * additional interest by number and carries a list of patch operations for it. Both lists start
 * empty, so callers can add entries without first creating them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ChangeAdditionalInterestBundleRequest
    {
        [JsonProperty]
        public string DocumentId { get; set; }

        [JsonProperty]
        public int QuoteId { get; set; }

        [JsonProperty]
        public int VehicleId { get; set; }

        [JsonProperty]
        public List<AdditionalInterestChange> AdditionalInterestChanges { get; set; } = new List<AdditionalInterestChange>();
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class AdditionalInterestChange
    {
        [JsonProperty]
        public int AdditionalInterestNumber { get; set; }
        [JsonProperty]
        public List<PatchDocument> PatchDocument { get; set; } = new List<PatchDocument>();
    }

    /// <summary>
    /// Serialized with the lowercase member names path, op and value, the names used by JSON Patch
    /// operations; Value is always a string here.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PatchDocument
    {
        [JsonProperty("path")]
        public string Path { get; set; }
        [JsonProperty("op")]
        public string Operation { get; set; }
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
