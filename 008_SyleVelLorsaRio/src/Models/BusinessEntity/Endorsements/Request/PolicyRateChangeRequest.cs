/*
 * Holds the bundle key and quote number for a policy rate change request, both checked once in the
 * constructor and read-only afterwards.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    public  class PolicyRateChangeRequest
    {
        public BundleKey BundleKey { get; private set; }

        public int QuoteNumber { get; private set; }

        public PolicyRateChangeRequest(BundleKey bundleKey, int quoteNumber)
        {
            if (BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            // Zero is accepted, and only a negative number throws.
            if(quoteNumber < 0)
            {
                throw new ArgumentException(nameof(quoteNumber));
            }
            BundleKey = bundleKey;
            QuoteNumber = quoteNumber;
        }
    }
}
