namespace SyleVel.Standard.Models.Api.Ancillary;

/// <summary>
/// Upsert of an ancillary product into the container, with the option chosen for it.
/// </summary>
public class AncillaryUpsertApiRequest
{
    /// <summary>
    /// Gets or sets the container.
    /// </summary>
    public CoreContainer? Container { get; set; }

    /// <summary>
    /// Gets or sets the login type.
    /// </summary>
    public string? LoginType { get; set; }

    /// <summary>
    /// Gets or sets the product.
    /// </summary>
    public string? Product { get; set; }

    /// <summary>
    /// Gets or sets the selected option.
    /// </summary>
    public string? SelectedOption { get; set; }
}
