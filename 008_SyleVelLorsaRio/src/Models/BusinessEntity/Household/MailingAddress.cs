/*
 * Holds a postal address for JSON: two street lines, an in-care-of line, city, state, a zip with a
 * separate extension, a country and an optional expiration date, all nullable so missing keys
 * leave them null.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class MailingAddress
    {
        [JsonProperty("city")]
        public string? City { get; set; }

        [JsonProperty("country")]
        public string? Country { get; set; }

        /// <summary>
        /// The type is a nullable DateTime, so an address with no expiration key keeps null instead
        /// of DateTime.MinValue.
        /// </summary>
        [JsonProperty("expirationDate")]
        public DateTime? ExpirationDate { get; set; }

        [JsonProperty("inCareOf")]
        public string? InCareOf { get; set; }

        [JsonProperty("state")]
        public string? State { get; set; }

        [JsonProperty("address1")]
        public string? Address1 { get; set; }

        [JsonProperty("address2")]
        public string? Address2 { get; set; }

        [JsonProperty("zip")]
        public string? Zip { get; set; }

        [JsonProperty("zipExtension")]
        public string? ZipExtension { get; set; }
    }
}
