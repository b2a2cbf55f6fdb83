/*
 * Describes one vehicle for billing requests: its coverage codes, type, product, garaging zip
 * code, last registration state and vehicle history reports.
 */
#region using directives

using System.Collections.Generic;

using SyleVel.Standard.Models.Drivers;
using SyleVel.Standard.Models.VendorData;

#endregion

namespace SyleVel.Standard.Models.Api.Billing;

public class Autos
{
	public IList<string> Coverages { get; set; }
	public string Type { get; set; }
	public string Product { get; set; }
	public string GaragingZipCode { get; set; }
	public IList<VehicleHistoryReport> Reports { get; set; }
	public string LastRegistrationState { get; set; }
}
