/*
 * Holds one underwriting question for a unit, with its optional parent question and answer text;
 * Json.NET reads and writes only members marked JsonProperty.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	[JsonObject(MemberSerialization.OptIn)]
	public class UnderwritingQuestion
	{
		/// <summary>
		/// Not marked JsonProperty, so it stays 0 on questions built by deserialization.
		/// </summary>
		public int QuoteNumber { get; private set; }

		[JsonProperty("QuestionName")]
		public string Name { get; set; }

		[JsonProperty("ParentQuestionName")]
		public string ParentName { get; set; }

		[JsonProperty("UnitId")]
		public int UnitNumber { get; private set; }

		[JsonProperty("UnitType")]
		public string UnitType { get; set; }

		[JsonProperty("AnswerText")]
		public string Answer { get; set; }

		/// <summary>
		/// Whitespace-only text counts as no answer, so " " gives false.
		/// </summary>
		public bool HasAnswer => !string.IsNullOrWhiteSpace(Answer);

		/// <summary>
		/// Used by Json.NET when deserializing, so the range checks in the public constructor don't
		/// run for parsed data.
		/// </summary>
		[JsonConstructor]
		private UnderwritingQuestion() { }

		public UnderwritingQuestion(int unitNumber, int quoteNumber)
		{
			if (unitNumber < 0)
				throw new ArgumentOutOfRangeException(nameof(unitNumber));
			if (quoteNumber < 0)
				throw new ArgumentOutOfRangeException(nameof(quoteNumber));

			this.UnitNumber = unitNumber;
			this.QuoteNumber = quoteNumber;
		}
	}
}
