/*
 * Holds the values sent to save an agent widget quote report; compared with the create request it
 * adds QuoteId and carries DateBound where the create request has DateRecorded.
 */
using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;

public class SaveAgentWidgetQuoteReportRequest
{
    [JsonProperty("quoteId")]
    public int QuoteId { get; set; }

    [JsonProperty("agentId")]
    public int AgentId { get; set; }

    [JsonProperty("quoteNumber")]
    public string QuoteNumber { get; set; }

    [JsonProperty("exitPageName")]
    public string ExitPageName { get; set; }

    [JsonProperty("policyNumber")]
    public string PolicyNumber { get; set; }

    [JsonProperty("dateBound")]
    public DateTime DateBound { get; set; }
}
