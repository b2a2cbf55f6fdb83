/*
 * Save request for an agent web alert tied to a quote and policy, and a response reporting success
 * and messages that returns a record of the request type as its Value.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentWebAlerts
{
    public class SaveAgentWebAlertsRequest
    {
        public int AgentId { get; set; }
        public int QuoteNumber { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string LastVisitedPage { get; set; }
        public string PolicyNumber { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Nullable so an alert not yet dismissed carries no date; the other two dates are never
        /// null and read DateTime.MinValue when unset.
        /// </summary>
        public DateTime? AgentDismissalDate { get; set; }
        public string AgentDismissalReason { get; set; }
    }

    public class SaveAgentWebAlertsResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public SaveAgentWebAlertsRequest Value { get; set; }
    }
}
