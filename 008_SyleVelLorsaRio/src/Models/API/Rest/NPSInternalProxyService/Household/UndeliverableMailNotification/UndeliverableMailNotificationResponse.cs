/*
 * Returns a success flag plus a Value object. That object holds whether an undeliverable-mail
 * notification exists, along with the nullable named addressee and named insured.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.UndeliverableMailNotification
{
	public class UndeliverableMailNotificationResponse
	{
		public bool IsSuccessful { get; set; }
		public Value Value { get; set; }
	}

	public class Value
	{
		public bool HasUndeliverableMailNotification { get; set; }
		public string? NamedAddressee { get; set; }
		public string? NamedInsured { get; set; }
	}
}
