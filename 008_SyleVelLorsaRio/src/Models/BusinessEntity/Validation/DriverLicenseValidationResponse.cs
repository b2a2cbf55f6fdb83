/*
 * Change-tracked validation result that adds HasValidDriverLicense to the usual success flag and
 * messages; like Successful, it is assigned through Set.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Validation;

public class DriverLicenseValidationResponse : ChangeTrackingRoot, IBaseResponse
{
	private bool _successful;
	private List<string> _messages = new List<string>();
	/// <summary>
	/// Defaults to false, so a response that is never filled in reads as having no valid license;
	/// check Successful before relying on it.
	/// </summary>
	private bool _hasValidDriverLicense;

	public DriverLicenseValidationResponse(){
	}

	public DriverLicenseValidationResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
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

	public bool HasValidDriverLicense
	{
		get => _hasValidDriverLicense;

		set => Set(ref _hasValidDriverLicense, value, true, nameof(HasValidDriverLicense));
	}
}
