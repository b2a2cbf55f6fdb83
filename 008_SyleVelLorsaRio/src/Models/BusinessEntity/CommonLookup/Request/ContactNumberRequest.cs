/*
 * Plan and media codes for a contact number lookup, written as planCode and mediaCode in JSON.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    public class ContactNumberRequest
    {
        [JsonProperty("planCode")]
        public string PlanCode { get; set; }

        [JsonProperty("mediaCode")]
        public string MediaCode { get; set; }
    }
}
