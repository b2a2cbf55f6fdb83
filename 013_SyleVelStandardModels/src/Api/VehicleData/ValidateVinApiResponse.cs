/*
 * Response giving a VIN validity flag and the vehicle data found for it.
 */
using SyleVel.Standard.Models.Container.VendorData.VehicleData;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class ValidateVinApiResponse
    {
        public bool IsValid { get; set; }
        public PolkData VehicleData { get; set; }
    }
}
