/*
 * Holds the vehicle fields returned by a VIN lookup. Every field is a nullable string, including
 * Year, and the body style is read and written under the JSON name "BodyStyle".
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

#endregion

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
	/// <summary>
	/// Represents data object for the Lookups messages interfaces.
	/// </summary>
	public class VinLookupInfo
		: Models.DataTransferObject
	{
		#region Properties
		#region VIN Properties

		/// <summary>
		/// Exposed as Style but named "BodyStyle" in JSON.
		/// </summary>
		[JsonProperty("BodyStyle")]
		public string? Style { get; set; }

		[JsonProperty]
		public string? Class { get; set; }

		[JsonProperty]
		public string? Make { get; set; }

		[JsonProperty]
		public string? Model { get; set; }

		/// <summary>
		/// A string rather than a number, so no numeric conversion happens when it is read.
		/// </summary>
		[JsonProperty]
		public string? Year { get; set; }

		[JsonProperty]
		public string? Vin { get; set; }

		[JsonProperty]
		public string? VinPattern { get; set; }
		#endregion
		#endregion
	}
}
