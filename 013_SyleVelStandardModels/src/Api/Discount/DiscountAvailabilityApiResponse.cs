using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Discount
{
	/// <summary>
	/// DiscountAvailabilityApiResponse Class.
	/// </summary>
	public class DiscountAvailabilityApiResponse
	{
		/// <summary>
		/// Gets or sets the available discounts.
		/// </summary>
		/// <value>
		/// The available discounts.
		/// </value>
		public IList<DiscountAvailabilityItem> AvailableDiscounts { get; set; }
	}
}
