/*
 * Bundles the criteria for a vehicle data lookup. Types is a list, so several values can be sent
 * at once, and unset Year or Slides stay zero.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    public class GetVehicleDataRequest
    {
        public int Id { get; set; }
        public List<string> Types { get; set; }
        public string Category { get; set; }
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public int Slides { get; set; }
        public string Style { get; set; }
    }
}
