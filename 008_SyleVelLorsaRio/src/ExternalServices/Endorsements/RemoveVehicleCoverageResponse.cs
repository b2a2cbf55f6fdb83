/*
 * Response to a RemoveVehicleCoverageRequest. It has a single constructor that forwards everything
 * to the base.
 */
using SyleVel.LorsaRio.ExternalServices;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RemoveVehicleCoverageResponse : RestResponseObject<RemoveVehicleCoverageRequest>
	{
		public RemoveVehicleCoverageResponse(RemoveVehicleCoverageRequest request, byte[] buffer, bool faulted, string responsePhrase) : base(request, buffer, faulted, responsePhrase) { }
	}
}
