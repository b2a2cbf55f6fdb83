/*
 * Carries a query payload naming a firm id, form, product and product version, a state and a
 * rating date, each sent under the camel-case key in its JsonProperty attribute.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class ESignatureAvailabilityRequest
    {
        [JsonProperty("firmId")]
        public int FirmId { get; set; }

        [JsonProperty("form")]
        public string? Form { get; set; }

        [JsonProperty("product")]
        public string? Product { get; set; }

        [JsonProperty("productVersion")]
        public string? ProductVersion { get; set; }

        /// <summary>
        /// This is a non-nullable DateTime, so leaving it unset sends DateTime.MinValue.
        /// </summary>
        [JsonProperty("ratingDate")]
        public DateTime RatingDate { get; set; }

        [JsonProperty("state")]
        public string? State { get; set; }
    }
}
