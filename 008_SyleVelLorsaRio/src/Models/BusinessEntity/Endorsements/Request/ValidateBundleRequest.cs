/*
 * Carries the bundle key and an evaluation context option for a validation request, and rejects a
 * null or empty key when it is built.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ValidateBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; set; }
        [JsonProperty]
        public EvaluationContextOption ContextOption { get; set; }
        public ValidateBundleRequest(BundleKey bundleKey)
        {
            // The check runs only in the constructor; the public setter can still replace the key
            // later.
            if (SyleVel.LorsaRio.BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            BundleKey = bundleKey;
        }
    }
}
