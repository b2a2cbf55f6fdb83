namespace SyleVel.Standard.Models.Api.Ancillary;

/// <summary>
/// Request for which ancillary products are available; dates are non-nullable, so an unset one is
/// sent as DateTime.MinValue.
/// </summary>
public class AncillaryAvailabilityApiRequest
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
    /// Gets or sets the Product.
    /// </summary>
    public string? Product { get; set; }

    /// <summary>
    /// Gets or sets the rating date.
    /// </summary>
    public DateTime RatingDate { get; set; }

    /// <summary>
    /// Gets or sets the state.
    /// </summary>
    public string? State { get; set; }

    /// <summary>
    /// Gets or sets the sub product.
    /// </summary>
    public string? SubProduct { get; set; }

    /// <summary>
    /// Gets or sets the payment method.
    /// </summary>
    public string? PaymentMethod { get; set; }

    /// <summary>
    /// Gets or sets the plan code.
    /// </summary>
    public string? PlanCode { get; set; }

    /// <summary>
    /// Gets or sets the product version.
    /// </summary>
    public string? ProductVersion { get; set; }

    /// <summary>
    /// Gets or sets the original effective date.
    /// </summary>
    public DateTime OriginalEffectiveDate { get; set; }
}
