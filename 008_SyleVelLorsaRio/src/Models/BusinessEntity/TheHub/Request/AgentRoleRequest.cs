/*
 * Request body carrying one integer agent id, keyed agentId in JSON.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Request;

public class AgentRoleRequest
{
	[JsonProperty("agentId")]
	public int AgentId { get; set; }
}
