using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Credit
{
	/// <summary>
	/// CreditRatingAssignment Class.
	/// </summary>
	public class CreditRatingAssignment
	{
		/// <summary>
		/// Gets the credit rating.
		/// </summary>
		/// <value>
		/// The credit rating.
		/// </value>
		public string CreditRating { get; set; }

		/// <summary>
		/// Gets the credit action code.
		/// </summary>
		/// <value>
		/// The credit action code.
		/// </value>
		public string CreditActionCode { get; set; }

		/// <summary>
		/// Gets the true risk.
		/// </summary>
		/// <value>
		/// The true risk.
		/// </value>
		public string TrueRisk { get; set; }

		/// <summary>
		/// Gets the filter conditions.
		/// </summary>
		/// <value>
		/// The filter conditions.
		/// </value>
		public IList<FilterCondition> FilterConditions { get; set; }
	}
}
