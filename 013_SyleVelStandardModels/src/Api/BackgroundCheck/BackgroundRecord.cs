/*
 * Holds one background record found for a driver. DriverNumber ties it back to a request driver,
 * and the category, severity, date type and disposition codes stay as raw strings.
 */
#region using directives

using System;

#endregion

namespace SyleVel.Standard.Models.Api.BackgroundCheck
{ 
	public class BackgroundRecord
	{
		public int DriverNumber { get; set; }
		public int BackgroundRecordNumber { get; set; }
		public string CategoryCode { get; set; }
		public string SubcategoryCode { get; set; }
		public string SeverityCode { get; set; }
		public DateTime RecordDate { get; set; }
		public string RecordDateTypeCode { get; set; }
		public string DispositionCode { get; set; }
	}
}
