namespace SyleVel.Standard.Models.Api.AdditionalProduct;

/// <summary>
/// Messages is initialised empty, so it is never null unless set to null.
/// </summary>
public class AdditionalProductAvailabilityApiResponse
{
    /// <summary>
    /// Gets or sets the additional coverages.
    /// </summary>
    public AdditionalCoverages? AdditionalCoverages { get; set; }

    /// <summary>
    /// Gets or sets the correlation id.
    /// </summary>
    public string? CorrelationId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether isSuccessful.
    /// </summary>
    public bool IsSuccessful { get; set; }

    /// <summary>
    /// Gets or sets the messages.
    /// </summary>
    public List<string> Messages { get; set; } = new();
}
