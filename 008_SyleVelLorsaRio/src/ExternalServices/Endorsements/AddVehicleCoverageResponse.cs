/*
 * Typed response for an add-vehicle-coverage call; the constructors pass the request, and
 * optionally the data buffer, fault flag and reason phrase, to the base class.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class AddVehicleCoverageResponse : RestResponseObject<AddVehicleCoverageRequest>
    {
        public AddVehicleCoverageResponse(AddVehicleCoverageRequest request)
            : base(request) { }

        public AddVehicleCoverageResponse(AddVehicleCoverageRequest request, byte[] data, bool faulted, string reasonPhrase)
            : base(request, data, faulted, reasonPhrase) { }
    }
}
