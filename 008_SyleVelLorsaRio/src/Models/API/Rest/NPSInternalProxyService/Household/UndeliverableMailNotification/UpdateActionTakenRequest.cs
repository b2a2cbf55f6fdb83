/*
 * Identifies a policy by nullable number and suffix strings for recording an action taken.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.UndeliverableMailNotification
{
	public class UpdateActionTakenRequest
	{
		public string? PolicyNumber { get; set; }
		public string? PolicySuffix { get; set; }
	}
}
