/*
 * Request for a quote's default coverages, carrying a bundle key and quote number that cannot
 * change after construction.
 */
using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class DefaultCoveragesRequest : RestRequestObject
    {
        [JsonProperty]
        public BundleKey BundleKey { get; private set; }

        [JsonProperty]
        public int QuoteNumber { get; private set; }

        public DefaultCoveragesRequest(BundleKey bundleKey, int quoteNumber)
        {
            if (BundleKey.IsNullOrEmpty(bundleKey)) throw new ArgumentNullException(nameof(bundleKey));
            // Zero passes and only negative quote numbers throw; the parameter name is given as
            // the exception message.
            if (quoteNumber < 0) throw new ArgumentException(nameof(quoteNumber));

            BundleKey = bundleKey;
            QuoteNumber = quoteNumber;
        }
    }
}
