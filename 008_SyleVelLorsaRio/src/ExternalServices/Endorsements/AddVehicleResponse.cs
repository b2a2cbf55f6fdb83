/*
 * Typed response for an add-vehicle call, built from the request alone or with the buffer, fault
 * flag and reason phrase.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class AddVehicleResponse : RestResponseObject<AddVehicleRequest>
    {
        public AddVehicleResponse(AddVehicleRequest request)
            : base(request) { }

        public AddVehicleResponse(AddVehicleRequest request, byte[] buffer, bool faulted, string reasonPhrase)
            : base(request, buffer, faulted, reasonPhrase) { }
    }
}
