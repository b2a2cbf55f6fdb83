using SyleVel.Standard.Models.Auxiliary;

namespace SyleVel.Standard.Models.Api.Auxiliary;

/// <summary>
/// Carries auxiliary data to be saved against one quote, identified by number.
/// </summary>
public class SaveQuoteAuxiliaryApiRequest
{
    public string? AppName { get; set; }
    public int QuoteNumber { get; set; }

    /// <summary>
    /// Gets or sets the auxiliary data.
    /// </summary>
    public AuxDataModel? AuxiliaryData { get; set; }
}
