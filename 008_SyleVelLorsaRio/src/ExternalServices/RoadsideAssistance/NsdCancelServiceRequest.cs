using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    /// <summary>
    /// Keys are camelCase in JSON.
    /// </summary>
    public class NsdCancelServiceRequest
    {
        // Unique identifier assigned for tracking purposes (SPID)
        [JsonProperty("requestId")]
        public string RequestId { get; set; }

        // Name of the user canceling the request
        [JsonProperty("name")]
        public string Name { get; set; }

        // Additional information about cancelation
        [JsonProperty("notes")]
        public string Notes { get; set; }

        // Customer canceled Customer cancelled request prior to arrival
        // Assistance canceled Service is Canceled due to member no longer being in need of assistance.If used, Amount of Credit on the SP is NULL.
        // Cancelation fraudulent - dispatcher error Cancellation due to dispatcher error.If used, Amount of Credit on the SP is '$0.00'.
        // Service never attempted Service is Canceled by Motor Club prior to API being sent to SP.If used, Amount of Credit on the SP is NULL.
        // Fraud Canceling job outside of Motor Club request
        // VSP attempt today's appointment VSP was able to complete service today instead of tomorrow
        // Abort Abort cancellation
        [JsonProperty("cancelReason")]
        public string CancelReason { get; set; }

        // Value sent in the service request call (can’t be more than 15 numeric chars and can only contain a-z, A - Z, 0 - 9 and dash characters)
        [JsonProperty("callIDX")]
        public string CallIDX { get; set; }

        // Value sent in the service request call (can only contain a-z or A-Z characters)
        [JsonProperty("deviceType")]
        public string DeviceType { get; set; }

        // Value sent in the service request call (can only contain a-z or A-Z characters)
        [JsonProperty("app")]
        public string App { get; set; }
    }
}
