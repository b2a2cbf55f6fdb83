using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    /// <summary>
    /// Keys are camelCase in JSON.
    /// </summary>
    public class NsdCustomerInfo
    {
        // Policyholder's first name
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        // Policyholder's last name
        [JsonProperty("lastName")]
        public string LastName { get; set; }

        // Policyholder's call back number
        [JsonProperty("phone")]
        public string Phone { get; set; }

        // Policyholder's preference for text messages
        [JsonProperty("smsEnabled")]
        public string SmsEnabled { get; set; }
    }
}
