/*
 * Response to a RemoveDriverRequest. Both constructors need a buffer and forward it to the base.
 */
using SyleVel.LorsaRio.ExternalServices;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RemoveDriverResponse : RestResponseObject<RemoveDriverRequest>
	{
		public RemoveDriverResponse(RemoveDriverRequest request, byte[] buffer) : base(request, buffer) { }

		public RemoveDriverResponse(RemoveDriverRequest request, byte[] buffer, bool faulted, string reasonPhrase) : base(request, buffer, faulted, reasonPhrase) { }
	}
}
