/*
 * Pairs a driver number with that driver's order status string.
 */
namespace SyleVel.Standard.Models.Api.BackgroundCheck
{
	public class BackgroundDriverOrderStatus
	{
		public int DriverNumber { get; set; }
		public string SherlockOrderStatus { get; set; }
	}
}
