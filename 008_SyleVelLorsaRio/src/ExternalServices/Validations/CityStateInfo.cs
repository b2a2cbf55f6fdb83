/*
 * One city and state match for a ZIP code, with county, FIPS codes and two flags, read from
 * camelCase JSON members.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Validations
{
    public class CityStateInfo
    {
        [JsonProperty("county")]
        public string County { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("countyFipsCode")]
        public string CountyFipsCode { get; set; }

        [JsonProperty("stateFipsCode")]
        public string StateFipsCode { get; set; }

        /// <summary>
        /// Non-nullable, so a missing "deliverable" member deserializes as false.
        /// </summary>
        [JsonProperty("deliverable")]
        public bool Deliverable { get; set; }

        [JsonProperty("preferred")]
        public bool Preferred { get; set; }
    }
}
