/*
 * Carries the values for looking up one underwriting question's answer choices: firm, customer
 * group, product and version, state, question name and type, and rating date.
 */
using System;
using System.Net.Http;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class UnderwritingChoicesRequest : RestRequestObject
	{
		public string CustomerGroup { get; set; }
		public int FirmId { get; set; }
		public string ProductCode { get; set; }
		public string ProductVersion { get; set; }
		public string QuestionName { get; set; }
		public string QuestionType { get; set; }
		public DateTime RatingDate { get; set; }
		public string StateAbbreviation { get; set; }
	}
}
