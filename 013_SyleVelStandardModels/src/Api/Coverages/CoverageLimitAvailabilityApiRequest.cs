/*
 * Asks which limits are available for one coverage. It carries a container and request context
 * alongside the state, firm, product, vehicle and rating fields of LimitAvailabilityApiRequest,
 * plus a credit action code. Here the coverage is named Coverage, and there is no CoverageType
 * field.
 */
using System;

namespace SyleVel.Standard.Models.Api.Coverages;

public class CoverageLimitAvailabilityApiRequest
{
    public CoreContainer Container { get; set; }
    public IRequestContext Context { get; set; }

    public string State { get; set; }
    public int FirmId { get; set; }
    public string Product { get; set; }
    public string VehicleType { get; set; }
    public string VehicleCategory { get; set; }
    public string Coverage { get; set; }
    public DateTime RatingDate { get; set; }
    public string ProductVersion { get; set; }
    public int BookRollId { get; set; }
    public string CustomerGroup { get; set; }
    public int RangeValue { get; set; }
    public bool IsRenewal { get; set; }
    public string LoginType { get; set; }
    public string CreditActionCode { get; set; }
}
