using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Incidents
{
	/// <summary>
	/// SyleVel API percent at fault response.
	/// </summary>
	public class PercentAtFaultApiResponse
	{
		/// <summary>
		/// Gets or sets the percent at fault percentage.
		/// </summary>
		/// <value>
		/// The percent at fault.
		/// </value>
		public int PercentAtFault { get; set; }

		/// <summary>
		/// Gets or sets the attributes that contribute to this item.
		/// </summary>
		/// <value>
		/// The attribute codes.
		/// </value>
		public IList<string> AttributeCodes { get; set; }
	}
}
