namespace SyleVel.Standard.Models.Api.AdditionalProduct;

/// <summary>
/// One additional product with the codes, limits and rating keys needed to offer it.
/// </summary>
public class AdditionalProduct
{
    /// <summary>
    /// Gets or sets the additional indicators.
    /// </summary>
    public List<string>? AdditionalIndicators { get; set; }

    /// <summary>
    /// Gets or sets the associations.
    /// </summary>
    public List<string>? Associations { get; set; }

    /// <summary>
    /// Gets or sets the benefit levels.
    /// </summary>
    public List<string>? BenefitLevels { get; set; }

    /// <summary>
    /// Gets or sets the coverage codes.
    /// </summary>
    public List<string>? CoverageCodes { get; set; }

    /// <summary>
    /// Gets or sets the coverage limits.
    /// </summary>
    public List<CoverageLimit>? CoverageLimits { get; set; }

    /// <summary>
    /// Gets or sets the firm identifier.
    /// </summary>
    public int FirmId { get; set; }

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Gets or sets the product version.
    /// </summary>
    public string? ProductVersion { get; set; }

    /// <summary>
    /// Gets or sets the product.
    /// </summary>
    public string? Product { get; set; }

    /// <summary>
    /// Gets or sets the rating date.
    /// </summary>
    public DateTime RatingDate { get; set; }

    /// <summary>
    /// Gets or sets the sub product.
    /// </summary>
    public string? SubProduct { get; set; }

    /// <summary>
    /// Gets or sets the state rating identifier.
    /// </summary>
    public int StateRatingId { get; set; }

    /// <summary>
    /// Gets or sets the rate manual identifier.
    /// </summary>
    public int RateManual { get; set; }
}
