namespace SyleVel.API.Rest.NPSInternalProxyService.Household;

/// <summary>
/// Both flags are kept as strings, so callers must compare text values rather than booleans.
/// </summary>
public class SubDataHash
{
    /// <summary>
    /// Gets or sets the agency serviced policy value.
    /// </summary>
    public string? AgencyServicedPolicy { get; set; }

    /// <summary>
    /// Gets or sets the marketing opt out value.
    /// </summary>
    public string? MarketingOptOut { get; set; }
}
