/*
 * Result envelope with no payload: a correlation id, a success flag and separate lists of errors
 * and messages.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.UndeliverableMailNotification
{
	public class UpdateActionTakenResponse
	{
		public string CorrelationId { get; set; }
		public bool IsSuccessful { get; set; }
		public List<string> Errors { get; set; }
		public List<string> Messages { get; set; }
	}
}
