/*
 * Gathers the policy, insured-address and rating data sent to request background reports, along
 * with the list of drivers to check. No property has a default, so Drivers stays null until a
 * caller assigns it, and an unset DateTime reads as DateTime.MinValue rather than as a missing
 * value.
 */
#region using directives

using System;
using System.Collections.Generic;

#endregion

namespace SyleVel.Standard.Models.Api.BackgroundCheck
{
	public class BackgroundReportApiRequest
	{
		public int AgentId { get; set; }
		public int QuoteNumber { get; set; }
		public DateTime DateEffective { get; set; }
		public DateTime EndorsementDateEffective { get; set; }
		public DateTime ExpirationDate { get; set; }
		public string FirmId { get; set; }
		public DateTime OriginalDateEffective { get; set; }
		public string Product { get; set; }
		public int PolicyId { get; set; }
		public string State { get; set; }
		public string InsuredStreetAddress { get; set; }
		public string InsuredState { get; set; }
		public string InsuredGaragingState { get; set; }
		public string InsuredZip { get; set; }
		public int EndorsementNumberUsedToLoad { get; set; }
		public string ProductVersion { get; set; }
		public DateTime RatingDate { get; set; }
		public IList<BackgroundDriver> Drivers { get; set; }
	}
}
