/*
 * Response carrying a single lead-form flag.
 */
namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class VehicleGroupConfigApiResponse
    {
        public bool IsLeadForm { get; set; }
    }
}
