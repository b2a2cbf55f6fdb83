/*
 * Carries the bundle key and the final flags and amounts for finishing an endorsement, and accepts
 * the key either as a BundleKey or as a string.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class FinishEndorsementBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; private set; }
        [JsonProperty]
        public bool ApproveNewIncidents { get; set; }
        [JsonProperty]
        public bool IsCommit { get; set; }
        [JsonProperty]
        public decimal AmountPaid { get; set; }
        [JsonProperty]
        public decimal AmountOwed { get; set; }
        /// <summary>
        /// Json.NET calls this constructor with the key as a string, which BundleKey's conversion
        /// turns into a key before the same empty check runs.
        /// </summary>
        [JsonConstructor]
        public FinishEndorsementBundleRequest(string bundleKey) : this((BundleKey)bundleKey) { }
        public FinishEndorsementBundleRequest(BundleKey bundleKey)
        {
            // The fully qualified name makes this call go to the BundleKey type rather than to the
            // property of the same name.
            if (SyleVel.LorsaRio.BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            BundleKey = bundleKey;
            ApproveNewIncidents = false;
        }
    }
}
