/*
 * Request body for adding coverages to one vehicle in an endorsement bundle, serialized opt-in by
 * Json.NET.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AddCoverageBundleRequest
    {
        /// <summary>
        /// Coverages has a private setter, so the constructor creates it; a new instance never has
        /// a null collection, and callers fill it rather than replace it.
        /// </summary>
        public AddCoverageBundleRequest()
        {
            Coverages = new EndorsementCoverageInfoCollection();
        }
        [JsonProperty]
        public BundleKey BundleKey { get; set; }

        [JsonProperty]
        public int QuoteNumber { get; set; }

        [JsonProperty]
        public int VehicleKey { get; set; }

        [JsonProperty]
        public EndorsementCoverageInfoCollection Coverages { get; private set; }
    }
}
