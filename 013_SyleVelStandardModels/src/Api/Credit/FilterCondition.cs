using System;
using SyleVel.Standard.Models.Container.Enums;

namespace SyleVel.Standard.Models.Api.Credit
{
	/// <summary>
	/// FilterCondition Class.
	/// </summary>
	public class FilterCondition
	{
		/// <summary>
		/// Gets the action.
		/// </summary>
		/// <value>
		/// The action.
		/// </value>
		public FilterAction Action { get; set; }

		/// <summary>
		/// Gets the filtered value.
		/// </summary>
		/// <value>
		/// The filtered value.
		/// </value>
		public CreditRatingAssignment FilteredValue { get; set; }

		/// <summary>
		/// Gets the name of the rule.
		/// </summary>
		/// <value>
		/// The name of the rule.
		/// </value>
		public string RuleName { get; set; }

		/// <summary>
		/// Gets the rule value.
		/// </summary>
		/// <value>
		/// The rule value.
		/// </value>
		public string RuleValue { get; set; }
	}
}
