/*
 * Carries only a driver id, as a plain auto-property that bypasses the inherited Set helper.
 */
using System.Runtime.CompilerServices;
using SyleVel.Standard.Core;
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Drivers
{
	public class DriverCoverageFactors : ChangeTrackingRoot
	{
		public int DriverId { get; set; }
	}
}
