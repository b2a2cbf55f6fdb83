/*
 * Holds the values sent to save an agent web alert, each bound to the JSON key named in its
 * JsonProperty attribute.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;

public class SaveAgentWebAlertsRequest
{
    [JsonProperty("agtID")]
    public int AgtID { get; set; }

    [JsonProperty("lastVisitedPage")]
    public string LastVisitedPage { get; set; }

    [JsonProperty("policyNumber")]
    public string PolicyNumber { get; set; }

    /// <summary>
    /// QuoteNumber is an int here, whereas the widget quote report types carry it as a string.
    /// </summary>
    [JsonProperty("quoteNumber")]
    public int QuoteNumber { get; set; }

    [JsonProperty("status")]
    public string Status { get; set; }

    [JsonProperty("totalPremium")]
    public decimal TotalPremium { get; set; }
}
