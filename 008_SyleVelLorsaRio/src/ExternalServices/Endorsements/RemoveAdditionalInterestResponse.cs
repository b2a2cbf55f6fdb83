/*
 * Response to a RemoveAdditionalInterestRequest. It exposes a correlation id, error and message
 * arrays, and a success flag as settable properties. One constructor takes only the request, and
 * the other also passes the buffer, fault flag and reason phrase to the base.
 */
using SyleVel.LorsaRio.ExternalServices;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RemoveAdditionalInterestResponse : RestResponseObject<RemoveAdditionalInterestRequest>
	{
		public string CorrelationId { get; set; }

		public string[] Errors { get; set; }

		public bool IsSuccessful { get; set; }

		public string[] Messages { get; set; }

		public RemoveAdditionalInterestResponse(RemoveAdditionalInterestRequest request) : base(request) { }

		public RemoveAdditionalInterestResponse(RemoveAdditionalInterestRequest request, byte[] buffer, bool faulted, string reasonPhrase) : base(request, buffer, faulted, reasonPhrase) { }
	}
}
