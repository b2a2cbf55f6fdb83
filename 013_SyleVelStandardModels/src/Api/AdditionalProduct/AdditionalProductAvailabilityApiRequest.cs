namespace SyleVel.Standard.Models.Api.AdditionalProduct;

/// <summary>
/// Request for additional product availability; the bool flags default to false when omitted.
/// </summary>
public class AdditionalProductAvailabilityApiRequest
{
    /// <summary>
    /// Gets or sets the agent group.
    /// </summary>
    public int AgentGroup { get; set; }

    /// <summary>
    /// Gets or sets the agent identifier.
    /// </summary>
    public int AgentId { get; set; }

    /// <summary>
    /// Gets or sets the channel.
    /// </summary>
    public string? Channel { get; set; }

    /// <summary>
    /// Gets or sets the effective date.
    /// </summary>
    public DateTime EffectiveDate { get; set; }

    /// <summary>
    /// Gets or sets the firm identifier.
    /// </summary>
    public int FirmId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this is a policy.
    /// </summary>
    public bool IsPolicy { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this is a renewal.
    /// </summary>
    public bool IsRenewal { get; set; }

    /// <summary>
    /// Gets or sets the Product.
    /// </summary>
    public string? Product { get; set; }

    /// <summary>
    /// Gets or sets the product version.
    /// </summary>
    public string? ProductVersion { get; set; }

    /// <summary>
    /// Gets or sets the state.
    /// </summary>
    public string? State { get; set; }

    /// <summary>
    /// Gets or sets the sub product.
    /// </summary>
    public string? SubProduct { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether use legacy product.
    /// </summary>
    public bool UseLegacyProduct { get; set; }

    /// <summary>
    /// Gets or sets the plan code.
    /// </summary>
    public string? PlanCode { get; set; }
}
