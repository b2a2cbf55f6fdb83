/*
 * Carries the firm, rating date, product, version and state for an available-coverages lookup.
 */
namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class AvailableCoveragesRequest : RestRequestObject
{
    public int FirmKey { get; set; }
    public DateTime RatingDate { get; set; }
    public string ProductCode { get; set; }
    public string ProductVersion { get; set; }
    public string StateAbbreviation { get; set; }
}
