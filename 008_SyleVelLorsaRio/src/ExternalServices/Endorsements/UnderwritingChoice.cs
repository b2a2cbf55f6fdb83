/*
 * Holds one selectable underwriting answer as a key and its display text.
 */
using System.Net.Http;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class UnderwritingChoice
	{
		public string Key { get; set; }
		public string Text { get; set; }

	}
}
