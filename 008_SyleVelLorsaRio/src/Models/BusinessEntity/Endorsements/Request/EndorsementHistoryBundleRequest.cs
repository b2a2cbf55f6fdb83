/*
 * Wraps a non-empty bundle key for an endorsement history request; with no JSON attributes,
 * Json.NET would serialize all of its public properties.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    public class EndorsementHistoryBundleRequest
    {
        public BundleKey BundleKey { get; private set; }

        public EndorsementHistoryBundleRequest(BundleKey bundleKey)
        {
            // Both null and empty keys throw ArgumentNullException.
            if (BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            BundleKey = bundleKey;
        }

    }
}
