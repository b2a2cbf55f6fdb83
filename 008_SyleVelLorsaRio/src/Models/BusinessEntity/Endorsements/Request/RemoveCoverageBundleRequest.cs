/*
 * Carries the bundle key, quote number, vehicle key and coverages for removing coverages, with
 * Coverages created empty when the request is built.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    /// <summary>
    /// Has no opt-in attribute, so every public property serializes, and JsonProperty mainly lets
    /// Coverages be set through its private setter.
    /// </summary>
    public class RemoveCoverageBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; set; }
        [JsonProperty]
        public int QuoteNumber { get; set; }

        [JsonProperty]
        public int VehicleKey { get; set; }

        [JsonProperty]
        public EndorsementCoverageInfoCollection Coverages { get; private set; }

        public RemoveCoverageBundleRequest()
        {
            Coverages = new EndorsementCoverageInfoCollection();
        }
    }
}
