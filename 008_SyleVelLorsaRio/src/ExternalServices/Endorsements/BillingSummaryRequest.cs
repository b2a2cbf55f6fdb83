/*
 * Request for the billing summary of one endorsement bundle, which sends the bundle key as
 * DocumentId and the user details as LoginInformation. The constructor rejects a null key and
 * creates an empty EndorsementUser for callers to fill. Validation then fails unless Name has
 * non-whitespace text and Provider is non-empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class BillingSummaryRequest : RestRequestObject
    {
        [JsonProperty("DocumentId")]
        public BundleKey BundleKey { get; private set; }

        [JsonProperty("LoginInformation")]
        public EndorsementUser UserInfo { get; private set; }

        protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
        {
            if (string.IsNullOrWhiteSpace(UserInfo.Name) || string.IsNullOrEmpty(UserInfo.Provider))
            {
                results.Add(new ValidationResult("UserInfo cannot have empty values."));
            }
        }

        public BillingSummaryRequest(BundleKey bundleKey)
        {
            if (bundleKey is null)
            {
                throw new ArgumentNullException("bundleKey");
            }

            BundleKey = bundleKey;
            UserInfo = new EndorsementUser();
        }
    }
}
