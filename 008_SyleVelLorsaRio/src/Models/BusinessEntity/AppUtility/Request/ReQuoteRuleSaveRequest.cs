/*
 * Holds the values sent to save a requote rule for a product: its type, its value as a string, and
 * an Enabled number.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;

public class ReQuoteRuleSaveRequest
{
    [JsonProperty("product")]
    public string? Product { get; set; }

    [JsonProperty("ruleType")]
    public string? RuleType { get; set; }

    [JsonProperty("ruleValue")]
    public string? RuleValue { get; set; }

    [JsonProperty("enabled")]
    public int Enabled { get; set; }
}
