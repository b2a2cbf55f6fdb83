/*
 * Change-tracked response that pairs a success flag and messages with a list of AgentRoleDetail
 * entries. Only Successful is assigned through Set.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Response;

/// <summary>
/// Messages and AgentRoleDetails use SetDirty when assigned.
/// </summary>
public class AgentRoleResponse : ChangeTrackingRoot, IBaseResponse
{
	private bool _successful;
	private List<string> _messages = new List<string>();
	/// <summary>
	/// Starts as an empty list, so callers can enumerate AgentRoleDetails without a null check
	/// unless a null is assigned later.
	/// </summary>
	private List<AgentRoleDetail> _agentRoleDetails = new List<AgentRoleDetail>();

	public AgentRoleResponse(){
	}

	public AgentRoleResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
	}

	public bool Successful
	{
		get => _successful;

		set => Set(ref _successful, value, true, nameof(Successful));
	}

	public List<string> Messages
	{
		get => _messages;

		set => SetDirty(ref _messages, value, nameof(Messages));
	}

	public List<AgentRoleDetail> AgentRoleDetails
	{
		get => _agentRoleDetails;

		set => SetDirty(ref _agentRoleDetails, value, nameof(AgentRoleDetails));
	}
}
