/*
 * Names a coverage code, a chosen limit, a vehicle id and a field prefix for a valid-limits
 * lookup.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class GetValidCoverageLimitsRequest
    {
        public string CoverageCode { get; set; }

        public string Limit { get; set; }

        public int VehicleId { get; set; }

        public string FieldPrefix { get; set; }
    }
}
