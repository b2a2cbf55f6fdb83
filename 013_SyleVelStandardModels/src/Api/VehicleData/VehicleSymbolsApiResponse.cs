/*
 * Response giving the VIN symbol and the vehicle symbol as strings.
 */
namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class VehicleSymbolsApiResponse
    {
        public string VINSymbol { get; set; }
        public string VehicleSymbol { get; set; }
    }
}
