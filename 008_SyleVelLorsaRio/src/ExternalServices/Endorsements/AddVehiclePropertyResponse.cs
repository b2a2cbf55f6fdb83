/*
 * Typed response for an add-vehicle-property call, built from the request, byte buffer, fault flag
 * and reason phrase.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class AddVehiclePropertyResponse : RestResponseObject<AddVehiclePropertyRequest>
    {
        public AddVehiclePropertyResponse(AddVehiclePropertyRequest request, byte[] buffer, bool faulted, string reasonPhrase)
            : base(request, buffer, faulted, reasonPhrase) { }
    }
}
