/*
 * Holds the values sent to record an agent widget quote report, mapped through JsonProperty to
 * camelCase keys such as agentId, unlike the lowercase keys of the widget info requests.
 */
using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;

public class CreateAgentWidgetQuoteReportRequest
{
    [JsonProperty("agentId")]
    public int AgentId { get; set; }

    [JsonProperty("quoteNumber")]
    public string? QuoteNumber { get; set; }

    [JsonProperty("exitPageName")]
    public string? ExitPageName { get; set; }

    [JsonProperty("policyNumber")]
    public string? PolicyNumber { get; set; }

    [JsonProperty("dateRecorded")]
    public DateTime DateRecorded { get; set; }
}
