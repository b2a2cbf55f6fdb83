/*
 * Carries the data for a request that adds additional interests to a quote. Because of opt-in
 * serialization, only the list of additional interests is written to JSON. The document, quote and
 * vehicle identifiers stay on the object for the caller's use.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;

#endregion

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	/// <summary>
	/// Represents a request for adding additional interests to a quote.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class AddAdditionalInterestRequest
		: RestRequestObject
	{
		#region Properties

		#region DocumentId Property

		public string DocumentId { get; set; }
		#endregion

		#region QuoteId Property

		public int QuoteId { get; set; }
		#endregion

		#region VehicleId Property

		public int VehicleId { get; set; }
		#endregion

		#region AdditionalInterest Property

		/// <summary>
		/// This is the only member marked for JSON, so it is the whole serialized body.
		/// </summary>
		[JsonProperty]
		public List<AdditionalInterestRequest> AdditionalInterestRequests { get; set; }
		#endregion

		#endregion
	}
}
