/*
 * Request to commit an endorsement with owed and paid amounts; the bundle key is fixed at
 * construction while both amounts stay settable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class EndorsementCommitRequest : RestRequestObject
    {
        [JsonProperty]
        public BundleKey BundleKey { get; private set; }

        [JsonProperty]
        public decimal AmountOwed { get; set; }

        [JsonProperty]
        public decimal AmountPaid { get; set; }

        public EndorsementCommitRequest(BundleKey bundleKey, decimal amountOwed, decimal amountPaid)
        {
            // Only the key is checked; the amounts take any decimal, including zero or negative
            // values.
            if (BundleKey.IsNullOrEmpty(bundleKey)) throw new ArgumentNullException(nameof(bundleKey));

            BundleKey = bundleKey;
            AmountOwed = amountOwed;
            AmountPaid = amountPaid;
        }
    }
}
