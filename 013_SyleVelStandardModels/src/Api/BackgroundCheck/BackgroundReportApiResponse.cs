/*
 * Returns order statuses per driver and the background records found, as two lists that stay null
 * unless set.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.BackgroundCheck
{ 
	public class BackgroundReportApiResponse
	{
		public IList<BackgroundDriverOrderStatus> SherlockOrderStatusesByDriver { get; set; }
		public IList<BackgroundRecord> BackgroundRecords { get; set; }
	}
}
