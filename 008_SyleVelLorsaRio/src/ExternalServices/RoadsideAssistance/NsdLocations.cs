using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    /// <summary>
    /// Where service is needed. Coordinates travel as strings.
    /// </summary>
    public class NsdServiceLocation
    {
        [JsonProperty("latitude")]
        public string Latitude { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        // Contact at the location
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }
    }

    /// <summary>
    /// Where the customer (and a towed vehicle) should be dropped off.
    /// </summary>
    public class NsdDropOffLocation : NsdServiceLocation
    {
    }

    /// <summary>
    /// The vehicle that needs service.
    /// </summary>
    public class NsdVehicle
    {
        [JsonProperty("year")]
        public string Year { get; set; }

        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        [JsonProperty("vin")]
        public string Vin { get; set; }
    }

    /// <summary>
    /// Estimated arrival of the provider: minutes, distance, and when it was last updated.
    /// </summary>
    public class NsdEta
    {
        [JsonProperty("time")]
        public int? Time { get; set; }

        [JsonProperty("distance")]
        public float? Distance { get; set; }

        [JsonProperty("timeZone")]
        public string TimeZone { get; set; }

        [JsonProperty("updatedETATimestamp")]
        public DateTime? UpdatedETATimestamp { get; set; }
    }
}
