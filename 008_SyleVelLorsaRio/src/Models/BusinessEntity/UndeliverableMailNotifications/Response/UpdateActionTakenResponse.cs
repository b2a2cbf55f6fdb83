/*
 * Change-tracked response that adds a correlation id and an error list to the usual success flag
 * and messages.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.UndeliverableMailNotifications.Response;

public class UpdateActionTakenResponse : ChangeTrackingRoot, IBaseResponse
{
	private bool _successful;
	private List<string> _messages = new List<string>();
	private string _correlationId;
	/// <summary>
	/// Unlike _messages, this list has no initialiser, so Errors reads null until something assigns
	/// it.
	/// </summary>
	private List<string> _errors;

	public UpdateActionTakenResponse(){
	}

	public UpdateActionTakenResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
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

	public string CorrelationId
	{
		get => _correlationId;

		// CorrelationId uses Set like Successful, while the two list properties use SetDirty.
		set => Set(ref _correlationId, value, true, nameof(CorrelationId));
	}

	public List<string> Errors
	{
		get => _errors;

		set => SetDirty(ref _errors, value, nameof(Errors));
	}
}
