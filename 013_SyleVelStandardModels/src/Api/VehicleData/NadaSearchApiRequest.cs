/*
 * Search request with vehicle type, free-text query and year, all as strings.
 */
namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class NadaSearchApiRequest
    {
        public string VehicleType { get; set; }
        public string SearchQuery { get; set; }
        public string Year { get; set; }
    }
}
