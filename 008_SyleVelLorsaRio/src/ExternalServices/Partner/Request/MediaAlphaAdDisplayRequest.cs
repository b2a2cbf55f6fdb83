/*
 * Builds the JSON body for an ad display request. It holds caller context such as IP address, user
 * agent, language, page URL and local hour, along with placement and tracking codes, and nests the
 * applicant profile under data. Validation reports each missing required field separately and then
 * runs the base checks.
 */
#nullable disable
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Request
{
    public class MediaAlphaAdDisplayRequest : RestRequestObject
    {
        [JsonProperty("api_token")]
        public string Token { get; set; }

        [JsonProperty("ip")]
        public string IpAddress { get; set; }

        /// <summary>
        /// Not checked by validation, so any integer is sent as given, including 0 and values
        /// outside 0 to 23.
        /// </summary>
        [JsonProperty("local_hour")]
        public int LocalHour { get; set; }

        [JsonProperty("placement_id")]
        public string PlacementId { get; set; }

        [JsonProperty("sub_1")]
        public string MediaCode { get; set; }

        [JsonProperty("sub_2")]
        public string PlanCode { get; set; }

        [JsonProperty("ua")]
        public string UserAgent { get; set; }

        [JsonProperty("ua_language")]
        public string Language { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("version")]
        public int Version { get; set; }

        /// <summary>
        /// Not checked by validation, so a request with no applicant profile still passes the local
        /// rules.
        /// </summary>
        [JsonProperty("data")]
        public AdDisplayData AdDisplayData { get; set; }

        protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
        {
            if (string.IsNullOrEmpty(Token))
            {
                results.Add(new ValidationResult("Token is required."));
            }

            if (string.IsNullOrEmpty(IpAddress))
            {
                results.Add(new ValidationResult("Ip Address is required."));
            }

            if (string.IsNullOrEmpty(PlacementId))
            {
                results.Add(new ValidationResult("Placement Id is required."));
            }

            if (string.IsNullOrEmpty(MediaCode))
            {
                results.Add(new ValidationResult("Media Code is required."));
            }

            if (string.IsNullOrEmpty(PlanCode))
            {
                results.Add(new ValidationResult("Plan Code is required."));
            }

            if (string.IsNullOrEmpty(UserAgent))
            {
                results.Add(new ValidationResult("User Agent is required."));
            }

            // Version is an int, so the default is 0; a Version of 0 fails, while any other value,
            // including a negative one, passes.
            if (Version == default)
            {
                results.Add(new ValidationResult("Version is required."));
            }

            // Runs after the local rules, so their messages come first in results.
            base.OnValidating(context, results);
        }
    }
}
