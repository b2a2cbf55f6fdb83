using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.GeneralAvailability
{
	/// <summary>
	/// The General availability api request.
	/// </summary>
	public class GeneralAvailabilityApiRequest
	{
		/// <summary>
		/// The state.
		/// </summary>
		public string State { get; set; }

		/// <summary>
		/// The firm id.
		/// </summary>
		public int FirmId { get; set; }

		/// <summary>
		/// The product.
		/// </summary>
		public string Product { get; set; }

		/// <summary>
		/// The product version.
		/// </summary>
		public string ProductVersion { get; set; }

		/// <summary>
		/// The rating date.
		/// </summary>
		public DateTime RatingDate { get; set; }

		/// <summary>
		/// The channel.
		/// </summary>
		public string Channel { get; set; }

		/// <summary>
		/// Gets or sets the field names.
		/// </summary>
		/// <value>
		/// The field names.
		/// </value>
		public IList<string> FieldNames { get; set; }
	}
}
