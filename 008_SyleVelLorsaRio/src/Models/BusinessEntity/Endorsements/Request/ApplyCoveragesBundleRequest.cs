/*
 * Carries the bundle key, quote number and the coverages to apply for an endorsement, with
 * Coverages created empty in the constructor so callers only add to it.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ApplyCoveragesBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; set; }
        [JsonProperty]
        public int QuoteNumber { get; set; }
        /// <summary>
        /// The setter is private, but the collection itself can still be filled through its own
        /// members.
        /// </summary>
        [JsonProperty]
        public EndorsementCoverageInfoCollection Coverages { get; private set; }
       public ApplyCoveragesBundleRequest()
        {
            Coverages = new EndorsementCoverageInfoCollection();
        }
    }
}
