/*
 * Change-tracked response with just a success flag and a message list. Successful is assigned via
 * Set with true as the third argument, and Messages via SetDirty, starting empty.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.UndeliverableMailNotifications.Response;

public class UndeliverableMailNotificationResponse : ChangeTrackingRoot, IBaseResponse
{
	private bool _successful;
	private List<string> _messages = new List<string>();

	public UndeliverableMailNotificationResponse(){
	}

	/// <summary>
	/// Passes both flags unchanged to the base.
	/// </summary>
	public UndeliverableMailNotificationResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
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
