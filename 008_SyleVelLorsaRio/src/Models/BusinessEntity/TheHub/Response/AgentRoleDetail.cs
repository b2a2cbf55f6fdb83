/*
 * Plain holder of six nullable strings describing one role entry; AgentRoleResponse collects these
 * in a list.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Response;

public class AgentRoleDetail
{
	public string? State { get; set; }
	public string? FirmID { get; set; }
	public string? Product { get; set; }
	public string? ProductVersion { get; set; }
	public string? SubProduct { get; set; }
	public string? Role { get; set; }
}
