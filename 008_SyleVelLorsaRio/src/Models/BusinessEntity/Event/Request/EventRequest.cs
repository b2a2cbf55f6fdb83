/*
 * Request body for recording an event against a policy, carrying type ids and a list of key-value
 * event details.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Event.Request
{
    public class EventDetail
    {
        [JsonProperty("eventAttributeId")]
        public int EventAttributeId { get; set; }
        [JsonProperty("eventKey")]
        public string EventKey { get; set; }
        [JsonProperty("eventValue")]
        public string EventValue { get; set; }
    }
    public class EventRequest
    {
        [JsonProperty("clientTypeId")]
        public int ClientTypeId { get; set; }

        [JsonProperty("eventTypeId")]
        public int EventTypeId { get; set; }

        [JsonProperty("eventCategoryTypeId")]
        public int EventCategoryTypeId { get; set; }
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Has no JsonProperty, so Newtonsoft.Json writes it under the C# name EventDetails, while
        /// the other members use camel-case names.
        /// </summary>
        public List<EventDetail> EventDetails { get; set; }
    }
}
