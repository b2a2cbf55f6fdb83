namespace SyleVel.Standard.Models.Api.Ancillary;

/// <summary>
/// Request for ancillary product details; it has no rating date, payment method or plan code,
/// unlike the availability request.
/// </summary>
public class AncillaryProductInfoApiRequest
{
    /// <summary>
    /// Gets or sets the agent identifier.
    /// </summary>
    public int AgentId { get; set; }

    /// <summary>
    /// Gets or sets the effective date.
    /// </summary>
    public DateTime EffectiveDate { get; set; }

    /// <summary>
    /// Gets or sets the firm identifier.
    /// </summary>
    public int FirmId { get; set; }

    /// <summary>
    /// Gets or sets the product.
    /// </summary>
    public string? Product { get; set; }

    /// <summary>
    /// Gets or sets the state.
    /// </summary>
    public string? State { get; set; }

    /// <summary>
    /// Gets or sets the sub product.
    /// </summary>
    public string? SubProduct { get; set; }

    /// <summary>
    /// Gets or sets the login type.
    /// </summary>
    public string? LoginType { get; set; }

    /// <summary>
    /// Gets or sets the product version.
    /// </summary>
    public string? ProductVersion { get; set; }
}
