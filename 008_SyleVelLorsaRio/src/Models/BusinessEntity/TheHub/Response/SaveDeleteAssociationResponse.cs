/*
 * Bare change-tracked result with a success flag assigned through Set and a messages list,
 * initially empty, assigned through SetDirty.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Response;

public class SaveDeleteAssociationResponse : ChangeTrackingRoot, IBaseResponse
{
	private bool _successful;
	private List<string> _messages = new List<string>();

	public SaveDeleteAssociationResponse() { }
	/// <summary>
	/// Forwards both flags to the ChangeTrackingRoot constructor unchanged.
	/// </summary>
	public SaveDeleteAssociationResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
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
}
