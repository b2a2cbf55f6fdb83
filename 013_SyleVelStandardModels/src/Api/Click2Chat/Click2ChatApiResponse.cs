/*
 * Reports chat availability: status and message, workgroup, agent availability, and whether it is
 * normal business hours. It also carries the chat link, scheduled hours, estimated wait time,
 * unavailable reasons and a chat token.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Click2Chat;

public class Click2ChatApiResponse
{
	public string Status { get; set; }

	public string Message { get; set; }

	public string Workgroup { get; set; }

	public bool IsAgentAvailable { get; set; }

	public bool IsNormalBusinessHours { get; set; }

	public string Click2ChatURL { get; set; }

	public IList<ServiceHours> ScheduledHours { get; set; }

	public int EstimatedWaitTime { get; set; }

	public IList<string> UnavailableReasons { get; set; }

	public string ChatToken { get; set; }
}
