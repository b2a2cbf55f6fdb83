/*
 * Success flag and message list on a ChangeTrackingRoot base. Successful is assigned through Set
 * and Messages through SetDirty, and Messages starts empty rather than null.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Response;

public class AddRemoveUserFavoriteResponse : ChangeTrackingRoot, IBaseResponse
{
	private bool _successful;
	private List<string> _messages = new List<string>();

	public AddRemoveUserFavoriteResponse(){
	}

	/// <summary>
	/// Passes both flags straight to the base constructor.
	/// </summary>
	public AddRemoveUserFavoriteResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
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
