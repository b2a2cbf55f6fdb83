/*
 * JSON body for an event service call. It carries client, event and event-category ids, a policy
 * number and a list of details, each with an attribute id, key and value. The JsonProperty names
 * fix the wire field names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.Events
{
    public class EventServiceRequest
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
        /// Unlike the other fields, this JSON name keeps a leading capital, so it serializes as
        /// EventDetails rather than eventDetails.
        /// </summary>
        [JsonProperty("EventDetails")]
        public List<EventDetail> EventDetails { get; set; }
    }
    public class EventDetail
    {
        [JsonProperty("eventAttributeId")]
        public int EventAttributeId { get; set; }

        [JsonProperty("eventKey")]
        public string EventKey { get; set; }

        [JsonProperty("eventValue")]
        public string EventValue { get; set; }
    }
}
