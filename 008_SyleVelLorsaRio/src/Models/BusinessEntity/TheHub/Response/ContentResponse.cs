/*
 * Change-tracked response for content, holding a success flag, messages, an optional
 * AgentInformation and a list of ContentDetail entries.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Response;

public class ContentResponse : ChangeTrackingRoot, IBaseResponse
{
	private bool _successful;
	private List<string> _messages = new List<string>();
	/// <summary>
	/// The only nullable member; it stays null until assigned, while both lists start empty.
	/// </summary>
	private AgentInformation? _agentInformation;
	private List<ContentDetail> _contentDetails = new List<ContentDetail>();

	public ContentResponse(){
	}

	public ContentResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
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

	public AgentInformation? AgentInformation
	{
		get => _agentInformation;

		// Assigned through Set, like Successful, whereas the two lists go through SetDirty.
		set => Set(ref _agentInformation, value, true, nameof(AgentInformation));
	}

	public List<ContentDetail> ContentDetails
	{
		get => _contentDetails;

		set => SetDirty(ref _contentDetails, value, nameof(ContentDetails));
	}
}
