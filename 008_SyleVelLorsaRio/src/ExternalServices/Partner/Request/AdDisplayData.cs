/*
 * Holds the applicant profile that is sent as the data object of an ad display request, using
 * snake_case JSON names. The insured, home ownership and military fields are sent as integers
 * rather than booleans.
 */
#nullable disable
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Request
{
    public class AdDisplayData
    {
        [JsonProperty("zip")]
        public string ZipCode { get; set; }

        [JsonProperty]
        public string State { get; set; }

        [JsonProperty("currently_insured")]
        public int CurrentlyInsured { get; set; }

        [JsonProperty("home_ownership")]
        public int HomeOwner { get; set; }

        [JsonProperty("military_affiliation")]
        public int MilitaryAffiliation { get; set; }

        /// <summary>
        /// Left null unless set; no list is created by default.
        /// </summary>
        [JsonProperty("drivers")]
        public IList<DriverData> DriverData { get; set; }

        [JsonProperty("vehicles")]
        public IList<VehicleData> VehicleData { get; set; }
    }
}
