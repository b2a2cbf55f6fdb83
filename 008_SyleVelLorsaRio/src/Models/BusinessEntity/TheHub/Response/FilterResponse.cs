/*
 * Change-tracked response carrying a success flag, messages and a list of FilterDetail entries,
 * each of which is itself a ChangeTrackingRoot.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Response;

/// <summary>
/// Messages and FilterDetails use SetDirty when the whole list is replaced.
/// </summary>
public class FilterResponse : ChangeTrackingRoot, IBaseResponse
{
	private bool _successful;
	private List<string> _messages = new List<string>();
	/// <summary>
	/// Begins empty, not null, so a response with no filters still yields an enumerable list.
	/// </summary>
	private List<FilterDetail> _filterDetails = new List<FilterDetail>();

	public FilterResponse() { }
	public FilterResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
	}
	public bool Successful
	{
		get => _successful;

		// Only Successful goes through Set, with true as the third argument.
		set => Set(ref _successful, value, true, nameof(Successful));
	}

	public List<string> Messages
	{
		get => _messages;

		set => SetDirty(ref _messages, value, nameof(Messages));
	}

	public List<FilterDetail> FilterDetails
	{
		get => _filterDetails;

		set => SetDirty(ref _filterDetails, value, nameof(FilterDetails));
	}
}
