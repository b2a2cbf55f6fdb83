/*
 * Response to a RemoveVehicleRequest. Both constructors forward their arguments to the base
 * response type.
 */
using SyleVel.LorsaRio.ExternalServices;

using Newtonsoft.Json.Linq;


namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RemoveVehicleResponse : RestResponseObject<RemoveVehicleRequest>
	{
		public RemoveVehicleResponse(RemoveVehicleRequest request) : base(request) { }

		public RemoveVehicleResponse(RemoveVehicleRequest request, byte[] buffer, bool faulted, string reasonPhrase) : base(request, buffer, faulted, reasonPhrase) { }
	}
}
