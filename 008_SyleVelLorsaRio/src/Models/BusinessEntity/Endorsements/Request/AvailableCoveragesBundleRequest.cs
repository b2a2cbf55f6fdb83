/*
 * Wraps the bundle key for a request for the coverages available on that bundle, and rejects a
 * null or empty key.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AvailableCoveragesBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; private set; }

        public AvailableCoveragesBundleRequest(BundleKey bundleKey)
        {
            // IsNullOrEmpty covers both cases, and both throw ArgumentNullException.
            if (BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            BundleKey = bundleKey;
        }

    }
}
