/*
 * Extends the policy-area VehicleInfo, fully qualified because this class shares its name, with
 * number, type, suspension, umbrella-only and transaction code fields.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household
{
    public class VehicleInfo : SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.VehicleInfo
    {
        public int VehicleNumber { get; set; }
        public bool? IsSuspended { get; set; }
        public string VehicleType { get; set; }
        public bool? UmbrellaOnly { get; set; }
        public string TransCode { get; set; }
    }
}
