/*
 * Response giving a cost as an int and a success flag.
 */
namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class VehicleDataValueHighApiResponse
    {
        public int Cost { get; set; }
        public bool IsSuccessful { get; set; }
    }
}
