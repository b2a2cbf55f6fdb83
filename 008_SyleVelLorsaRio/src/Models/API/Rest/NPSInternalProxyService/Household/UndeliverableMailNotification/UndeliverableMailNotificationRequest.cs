/*
 * Identifies a policy by nullable number and suffix strings for an undeliverable-mail notification
 * call.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.UndeliverableMailNotification
{
	public class UndeliverableMailNotificationRequest
	{
		public string? PolicyNumber { get; set; }
		public string? PolicySuffix { get; set; }
	}
}
