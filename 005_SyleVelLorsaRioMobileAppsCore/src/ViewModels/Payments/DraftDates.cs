using System.Linq;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments
{
	/// <summary>
	/// Drafting Dates
	/// </summary>
	public class DraftDates
	{
		/// <summary>
		///Title for the specific Drafting Date
		/// </summary>
		public string Title { get; set; }
		/// <summary>
		/// Day of the month from when to Draft
		/// </summary>
		public int Day { get; set; }
	}
}
