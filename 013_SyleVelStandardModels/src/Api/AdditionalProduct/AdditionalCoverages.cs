/*
 * Groups additional products and ancillary coverages; either list may be null.
 */
namespace SyleVel.Standard.Models.Api.AdditionalProduct;

public class AdditionalCoverages
{
    public List<AdditionalProduct>? AdditionalProducts { get; set; }

    public List<AncilaryCoverage>? AncilaryCoverages { get; set; }
}
