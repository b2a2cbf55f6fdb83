namespace SyleVel.Standard.Models.Api.AdditionalProduct;

/// <summary>
/// One limit in three forms; only InternalValue is meant for matching, the others for showing.
/// </summary>
public class CoverageLimit
{
    /// <summary>
    /// Gets or sets the internal limit value.
    /// </summary>
    public string? InternalValue { get; set; }

    /// <summary>
    /// Gets or sets the display limit value.
    /// </summary>
    public string? DisplayValue { get; set; }

    /// <summary>
    /// Gets or sets the print limit value.
    /// </summary>
    public string? PrintValue { get; set; }
}
