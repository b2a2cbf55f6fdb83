/*
 * Change-tracked result with a success flag assigned through Set and a messages list, starting
 * empty, assigned through SetDirty. It carries nothing beyond these two.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;

public class UserProfileResponse : ChangeTrackingRoot, IBaseResponse
{
	private bool _successful;
	private List<string> _messages = new List<string>();

	public UserProfileResponse(){
	}

	public UserProfileResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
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
