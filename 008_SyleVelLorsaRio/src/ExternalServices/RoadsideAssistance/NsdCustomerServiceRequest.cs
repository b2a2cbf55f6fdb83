using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    /// <summary>
    /// Nested parts are null unless set.
    /// </summary>
    public class NsdCustomerServiceRequest
    {
        // Request for Service
        [JsonProperty("service")]
        public NsdService Service { get; set; }

        // Where Service is needed
        [JsonProperty("serviceLocation")]
        public NsdServiceLocation ServiceLocation { get; set; }

        // Where should the customer be dropped off
        [JsonProperty("dropOffLocation")]
        public NsdDropOffLocation DropOffLocation { get; set; }

        // Customer Information
        [JsonProperty("customerInfo")]
        public NsdCustomerInfo CustomerInfo { get; set; }

        // Vehicle Information
        [JsonProperty("vehicle")]
        public NsdVehicle Vehicle { get; set; }
    }
}
