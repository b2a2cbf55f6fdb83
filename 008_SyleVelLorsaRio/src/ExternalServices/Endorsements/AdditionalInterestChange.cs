/*
 * Pairs an additional interest number with its list of PatchDocument entries; opt-in serialization
 * writes both.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AdditionalInterestChange
    {
        [JsonProperty]
        public int AdditionalInterestNumber { get; set; }

        [JsonProperty]
        public List<PatchDocument> PatchDocument { get; set; }
    }
}
