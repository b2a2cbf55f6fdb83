/*
 * Request that adds a garaging address to an endorsement quote. The constructor fixes the bundle
 * key and quote number, and callers fill in the address fields. The postal code is split into
 * ZipCode and ZipCodeExtension only when those private getters are read during serialization.
 * Validation reports a missing street address or city, then runs the base checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using SyleVel.LorsaRio;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class AddGaragingAddressRequest : RestRequestObject
    {
        public BundleKey BundleKey { get; private set; }

        public int QuoteNumber { get; private set; }

        [JsonProperty("StreetAddress")]
        public string AddressLine1 { get; set; }

        [JsonProperty("SecondaryStreetAddress")]
        public string AddressLine2 { get; set; }

        [JsonProperty]
        public string City { get; set; }

        [JsonProperty("Country")]
        public string CountryAbbreviation { get; set; }

        [JsonProperty("State")]
        public string StateAbbreviation { get; set; }

        public PostalCode PostalCode { get; set; }

        /// <summary>
        /// ZipCode and ZipCodeExtension are read-only views of PostalCode, so assigning a new
        /// PostalCode changes both sent values.
        /// </summary>
        [JsonProperty]
        private string ZipCode { get { return PostalCode.Primary; } }

        [JsonProperty]
        private string ZipCodeExtension { get { return PostalCode.Extension; } }

        protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
        {
            if (string.IsNullOrEmpty(AddressLine1))
            {
                results.Add(new ValidationResult("The street address cannot be null or empty."));
            }

            if (string.IsNullOrEmpty(City))
            {
                results.Add(new ValidationResult("The City property cannot be null or empty."));
            }

            base.OnValidating(context, results);
        }

        /// <summary>
        /// A missing bundle key throws here, while the quote number is accepted as given, even zero
        /// or a negative number.
        /// </summary>
        public AddGaragingAddressRequest(BundleKey bundleKey, int quoteNumber)
        {
            if (BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException("bundleKey");
            }

            BundleKey = bundleKey;
            QuoteNumber = quoteNumber;
        }
    }
}
