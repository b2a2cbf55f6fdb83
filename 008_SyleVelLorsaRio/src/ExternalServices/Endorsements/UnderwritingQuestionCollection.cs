/*
 * Ordered list of UnderwritingQuestion that Json.NET treats as a JSON array; the enumerable
 * constructor copies its input into a new list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	[JsonArray]
	public class UnderwritingQuestionCollection : Collection<UnderwritingQuestion>
	{
		/// <summary>
		/// Adds in enumeration order; a null collection throws when the loop starts.
		/// </summary>
		public void AddRange(IEnumerable<UnderwritingQuestion> collection)
		{
			foreach (var question in collection)
			{
				Add(question);
			}
		}

		public UnderwritingQuestionCollection()
		{ }

		public UnderwritingQuestionCollection(IEnumerable<UnderwritingQuestion> collection)
		: base(collection.ToList())
		{ }
	}
}
