/*
 * Carries the coverage, product, firm, rating date, vehicle, renewal, login and state details for
 * a coverage-limits lookup, with no JSON attributes or validation of its own.
 */
namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class CoverageLimitsRequest : RestRequestObject
{
    public string CoverageCode { get; set; }
    public string ProductCode { get; set; }
    public string ProductVersion { get; set; }
    public int FirmKey { get; set; }
    public DateTime RatingDate { get; set; }
    public string VehicleCategory { get; set; }
    public string VehicleType { get; set; }
    public bool isRenewal { get; set; }
    public string LoginType { get; set; }
    public int BookRollId { get; set; }
    public string StateAbbreviation { get; set; }
}
