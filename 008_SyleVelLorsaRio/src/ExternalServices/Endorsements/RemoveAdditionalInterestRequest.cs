/*
 * Request for removing additional interests by number from a vehicle.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	/// <summary>
	/// With opt-in serialization, only AdditionalInterestNumbers goes into the JSON. DocumentId,
	/// QuoteId and VehicleId stay out of it.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class RemoveAdditionalInterestRequest : RestRequestObject
	{
		public string DocumentId { get; set; }

		public int QuoteId { get; set; }

		public int VehicleId { get; set; }

		[JsonProperty]
		public List<int> AdditionalInterestNumbers { get; set; }

		public RemoveAdditionalInterestRequest() : base() { return; }
	}
}
