/*
 * Typed response for an add-garaging-address call; one constructor takes only the request, the
 * other also takes the byte buffer, fault flag and reason phrase.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class AddGaragingAddressResponse : RestResponseObject<AddGaragingAddressRequest>
    {
        public AddGaragingAddressResponse(AddGaragingAddressRequest request)
            : base(request) { }

        public AddGaragingAddressResponse(AddGaragingAddressRequest request, byte[] buffer, bool faulted, string reasonPhrase)
            : base(request, buffer, faulted, reasonPhrase) { }
    }
}
