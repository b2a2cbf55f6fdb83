/*
 * Carries a VIN lookup request made of a rating date and an optional vehicle identification
 * number, which is sent under the JSON name "Vin". Validation adds no checks of its own and simply
 * defers to the base type.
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
	public class VinLookupRequest
		: RestRequestObject
	{
		#region Properties
		#region RatingDate Property

		[JsonProperty]
		public DateTime RatingDate { get; set; }
		#endregion

		#region VIN Properties

		/// <summary>
		/// Nullable, so a request can exist without a VIN.
		/// </summary>
		[JsonProperty("Vin")]
		public VehicleIdentificationNumber? VehicleIdentificationNumber{ get; set; }
		#endregion
		#endregion
		#region Methods

		#region OnValidating Method

		/// <summary>
		/// Only delegates to the base, so neither RatingDate nor the VIN gets extra checks here.
		/// </summary>
		protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
		{
			base.OnValidating(context, results);
		}
		#endregion

		#endregion

	}
}
