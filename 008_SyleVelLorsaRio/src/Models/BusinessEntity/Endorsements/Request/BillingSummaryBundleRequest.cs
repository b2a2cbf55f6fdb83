/*
 * Carries the bundle key together with the requesting user's key and name for a billing summary
 * request.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
     [JsonObject(MemberSerialization.OptIn)]
    public  class BillingSummaryBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; private set; }

        [JsonProperty]
        public int UserKey { get; set; }

        [JsonProperty]
        public string UserName { get; set; }

        public BillingSummaryBundleRequest(BundleKey bundleKey)
        {
            // Only null is rejected here; a key that BundleKey.IsNullOrEmpty would count as empty
            // is still accepted.
            if (bundleKey == null)
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            BundleKey = bundleKey;
        }
    }
}
