/*
 * Carries the parameters for an antitheft lookup call as a JSON-serialisable request and checks
 * them before it is sent. Several properties go out under JSON names that differ from their C#
 * names, and validation records every rule that fails instead of stopping at the first.
 */
#nullable disable
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
    public class AntitheftLookupRequest : RestRequestObject
    {
        [JsonProperty("FirmId")]
        public int FirmKey { get; set; }
        [JsonProperty]
        public DateTime RatingDate { get; set; }
        [JsonProperty("Product")]
        public string ProductCode { get; set; }
        [JsonProperty]
        public string ProductVersion { get; set; }
        [JsonProperty("State")]
        public string StateAbbreviation { get; set; }
        [JsonProperty("RenewalOnly")]
        public bool IsRenewalOnly { get; set; }

        /// <summary>
        /// Adds one result per failed rule and then runs the base checks; for example, a request
        /// with FirmKey 0 and no StateAbbreviation gets two messages before the base rules are
        /// applied.
        /// </summary>
        protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
        {
            if (FirmKey < 1)
            {
                results.Add(new ValidationResult("The FirmKey value must be greater than zero."));
            }

            if (string.IsNullOrEmpty(ProductCode) || string.IsNullOrEmpty(ProductVersion))
            {
                results.Add(new ValidationResult("The product information must be provided."));
            }

            if (string.IsNullOrEmpty(StateAbbreviation))
            {
                results.Add(new ValidationResult("The StateAbbreviation value must be provided."));
            }

            base.OnValidating(context, results);
        }
    }
}
