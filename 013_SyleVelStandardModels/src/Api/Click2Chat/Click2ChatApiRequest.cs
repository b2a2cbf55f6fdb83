/*
 * Describes a chat request's context: channel, source, department, line of business, plan code,
 * policy and quote numbers, state, sub-product and brand. All of these are strings.
 */
namespace SyleVel.Standard.Models.Api.Click2Chat;

public class Click2ChatApiRequest
{
	public string Channel { get; set; }

	public string ChatSource { get; set; }

	public string Department { get; set; }

	public string LineOfBusiness { get; set; }

	public string PlanCode { get; set; }

	public string PolicyNumber { get; set; }

	public string QuoteNumber { get; set; }

	public string State { get; set; }

	public string SubProduct { get; set; }

	public string Brand { get; set; }
}
