/*
 * Plain holder of four nullable strings and one bool, with no change tracking, unlike the response
 * types.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Response;

public class AgentInformation
{
	public string? Divisions { get; set; }
	public string? Area { get; set; }
	public bool EncompassAccess { get; set; }
	public string? States { get; set; }
	public string? Brands { get; set; }
}
