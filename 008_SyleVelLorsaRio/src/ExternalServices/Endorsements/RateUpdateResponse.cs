/*
 * Response to a RateUpdateRequest. Both constructors pass their arguments straight to the base
 * response type.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RateUpdateResponse : RestResponseObject<RateUpdateRequest>
	{
		public RateUpdateResponse(RateUpdateRequest request) : base(request) { }
		public RateUpdateResponse(RateUpdateRequest request, byte[] data, bool faulted, string reasonPhrase) : base(request, data, faulted, reasonPhrase) { }
	}
}
