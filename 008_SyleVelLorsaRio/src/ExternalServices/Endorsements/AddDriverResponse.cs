/*
 * Typed response for an add-driver call; both constructors pass the request and byte buffer, plus
 * any fault flag and reason phrase, to the base class.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class AddDriverResponse : RestResponseObject<AddDriverRequest>
    {
        public AddDriverResponse(AddDriverRequest request, byte[] buffer)
            : base(request, buffer) { }

        public AddDriverResponse(AddDriverRequest request, byte[] buffer, bool faulted, string reasonPhrase)
            : base(request, buffer, faulted, reasonPhrase) { }
    }
}
