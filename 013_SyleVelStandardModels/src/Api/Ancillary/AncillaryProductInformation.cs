namespace SyleVel.Standard.Models.Api.Ancillary;

/// <summary>
/// One coverage code with the option values that may be chosen for it.
/// </summary>
public class AncillaryProductInformation
{
    /// <summary>
    /// Gets or sets the coverage code.
    /// </summary>
    public string? CoverageCode { get; set; }

    /// <summary>
    /// Gets or sets the options.
    /// </summary>
    public IList<string>? Options { get; set; }
}
