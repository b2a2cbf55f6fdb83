using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    /// <summary>
    /// The service asked for in a roadside request. Keys are camelCase in JSON.
    /// </summary>
    public class NsdService
    {
        // Service code (FB, LDT, TOW, ...)
        [JsonProperty("name")]
        public string Name { get; set; }

        // Application that sent the request
        [JsonProperty("app")]
        public string App { get; set; }

        [JsonProperty("notes")]
        public string Notes { get; set; }

        // Unique identifier assigned for tracking purposes
        [JsonProperty("requestId")]
        public string RequestId { get; set; }

        [JsonProperty("deviceType")]
        public string DeviceType { get; set; }

        // Marks a request sent for testing
        [JsonProperty("testRecord")]
        public bool TestRecord { get; set; }

        // Where the keys of the vehicle are
        [JsonProperty("keyLocDesc")]
        public string KeyLocDesc { get; set; }

        // Whether the customer rides along with the tow, and how many riders
        [JsonProperty("rideAlong")]
        public bool RideAlong { get; set; }

        [JsonProperty("numberOfRiders")]
        public int NumberOfRiders { get; set; }

        // Keys of the answers to the service questions
        [JsonProperty("serviceQAndA")]
        public NsdServiceQAndA ServiceQAndA { get; set; }
    }

    public class NsdServiceQAndA
    {
        [JsonProperty("key")]
        public List<int> Key { get; set; }
    }
}
