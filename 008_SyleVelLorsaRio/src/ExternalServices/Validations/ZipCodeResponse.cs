/*
 * ZIP validation reply read from camelCase JSON, holding a validity flag, the ZIP, candidate city
 * and state entries, a success flag and error text.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Validations
{
    public class ZipCodeResponse
    {
        [JsonProperty("isValidZip")]
        public bool IsValidZip { get; set; }

        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }

        /// <summary>
        /// An array of matches, left null when the JSON omits it.
        /// </summary>
        [JsonProperty("cityStateInfo")]
        public CityStateInfo[] CityStateInfo { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
