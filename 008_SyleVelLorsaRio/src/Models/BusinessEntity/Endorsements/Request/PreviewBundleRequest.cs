/*
 * Wraps the bundle key for an endorsement preview request, built from either a BundleKey or a
 * string, and rejects null and empty keys.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
     [JsonObject(MemberSerialization.OptIn)]
    public class PreviewBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; private set; }
        /// <summary>
        /// Used by Json.NET, this constructor converts the string with BundleKey's conversion and
        /// then runs the key check.
        /// </summary>
        [JsonConstructor]
        public PreviewBundleRequest(string bundleKey) : this((BundleKey)bundleKey) { }
        public PreviewBundleRequest(BundleKey bundleKey)
        {
            if (SyleVel.LorsaRio.BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            BundleKey = bundleKey;
        }
    }
}
