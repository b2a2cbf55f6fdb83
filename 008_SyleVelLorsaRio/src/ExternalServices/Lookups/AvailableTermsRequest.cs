/*
 * Describes an available-terms lookup request whose JSON keys are set per property. Three boolean
 * properties are views over the bits of one AvailableTermFlags value. OnValidating checks state,
 * firm, product, customer group and tier, then defers to the base.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

/// <summary>
/// OptIn means only properties marked JsonProperty are written, so Options itself is never
/// serialized. Its bits go out only through the three flag properties.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class AvailableTermsRequest : RestRequestObject
{
    [JsonProperty("AgentId")]
    public int AgentKey { get; set; }
    [JsonProperty("CustomerGroup")]
    public string CustomerGroup { get; set; }
    [JsonProperty("FirmID")]
    public int FirmKey { get; set; }
    [JsonProperty("NewBusiness")]
    public bool IsNewBusiness
    {
        get => Options.HasFlag(AvailableTermFlags.NewBusiness);
        // The setter sets or clears a single bit and keeps the others. For example, if Options is
        // NewBusiness|RvOnly and this is set to false, Options becomes RvOnly.
        set => Options = value == true ? (Options | AvailableTermFlags.NewBusiness) : (Options & ~AvailableTermFlags.NewBusiness);
    }
    [JsonProperty("AgtTermRestriction")]
    public bool HasAgentTermRestriction
    {
        get => Options.HasFlag(AvailableTermFlags.AgentTermRestriction);
        set => Options = value == true ? (Options | AvailableTermFlags.AgentTermRestriction) : (Options & ~AvailableTermFlags.AgentTermRestriction);
    }
    [JsonProperty("IsRVOnly")]
    public bool IsRvOnly
    {
        get => Options.HasFlag(AvailableTermFlags.RvOnly);
        set => Options = value == true ? (Options | AvailableTermFlags.RvOnly) : (Options & ~AvailableTermFlags.RvOnly);
    }
    [JsonProperty]
    public string PlanCode { get; set; }
    [JsonProperty("Product")]
    public string ProductCode { get; set; }
    [JsonProperty("SubProduct")]
    public string SubProductCode { get; set; }
    [JsonProperty]
    public string ProductVersion { get; set; }
    [JsonProperty]
    public DateTime RatingDate { get; set; }
    [JsonProperty("State")]
    public string StateCode { get; set; }
    [JsonProperty("UnderwritingTier")]
    public int Tier { get; set; }

    public AvailableTermFlags Options { get; set; }

    /// <summary>
    /// Every check adds to results rather than returning early, so a request with several problems
    /// reports all of them.
    /// </summary>
    protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
    {
        // The state code must be exactly two characters. "TX" passes, while "T", "Tex" or null
        // each add an error.
        if (string.IsNullOrWhiteSpace(StateCode) || StateCode.Length != 2)
        {
            results.Add(new("A StateCode must be specified."));
        }

        // The range is inclusive: 1 and 9999 pass, while 0 and 10000 fail.
        if (FirmKey < 1 || FirmKey > 9999)
        {
            results.Add(new("The FirmKey value must be between 1 and 9999."));
        }

        // ProductCode is rejected when it is whitespace only, but SubProductCode and
        // ProductVersion are tested only for null or empty, so " " passes for those two.
        if (string.IsNullOrWhiteSpace(ProductCode) ||
            string.IsNullOrEmpty(SubProductCode) ||
            string.IsNullOrEmpty(ProductVersion))
        {
            results.Add(new("The product information is required and cannot be empty."));
        }

        if (string.IsNullOrWhiteSpace(CustomerGroup))
        {
            results.Add(new("The CustomerGroup value is required."));
        }

        if (Tier < 1)
        {
            results.Add(new("The underwriting tier level must be greater than zero."));
        }

        // The base checks run after these, so their results follow the ones added here.
        base.OnValidating(context, results);
    }
}
