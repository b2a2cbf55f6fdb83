using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Enums;

namespace SyleVel.LorsaRio.MobileApps.Core;

/// <summary>
/// Brand settings shared by every screen. Members that have a body here are defaults, and a brand's
/// class can supply its own value for them.
/// </summary>
public interface IAppSettings
    {
	public string BrandName { get; }
	public string BrandNameShort { get; }
	public string AppURIForEsign { get; }
	public string AppURIForLogin { get; }
	public string MerchantName { get; }
	public string FooterMessage { get; }
	public string CustomerServicePhone { get; }
	public string RoadsidePhone { get; }

	public string ClaimsServicePhone { get; }

	public string ClaimsDepartmentPhone { get; }

	public string CompanyPhone { get; }
	public string CompanyWebsiteUrl { get; }
	public string GoPaperlessUrl { get; }
	public string AppCenterKey { get; }

	public string TermsAndConditionsUrl { get; }
	public string CaliforniaPolicyUrl { get; }
	public string PrivacyAndSecurityUrl { get; }

	/// <summary>
	/// JALTARIX360 declares its own ReinstatementTapToCallMessage; a caller that reads it through
	/// this interface type gets the default instead.
	/// </summary>
	public string ReinstatementTapToCallMessage => $"If you have any questions tap to call and speak with a {BrandName} Agent over the phone.";
	public string LocateStoreMessage { get; }
	public string LocateStoreLink { get; }
	public string StoreName { get; }
	public string CallCustomerServiceMessage => $"Tap to call and speak with a {BrandName} Agent over the phone";
	public string StoreNotFoundErrorMessage => "Oh no! Looks like the nearest " + BrandName + " location is more than 50 miles from you, but we’re just a phone call away.";

	public string PasswordRequirementsText { get; }
	public string VerifyRegistrationText { get; }
	public string VehicleCoverageTitleText { get; }
	public string SpeakWithAgentText { get; }
	public string EditProfileDialogText { get; }
	public string LearningCenterURI { get; }
	public string IDCardDownloadErrorMessage { get; }

	/// <summary>
	/// Mixes HTML line breaks with newline characters, so the consumer must render both.
	/// </summary>
	public string FindMyPolicyDescription => Environment.NewLine + "• Check your policy documents or ID cards <br/>" + Environment.NewLine + "• Call us at " + CustomerServicePhone + "<br/>" + Environment.NewLine + "• Check your inbox for your confirmation email";

	/// <summary>
	/// The phone numbers are written into the text here rather than taken from the brand's
	/// properties.
	/// </summary>
	public string FindMyPolicyDescription_SV_C360 => Environment.NewLine + "• Check your policy documents or ID cards <br/>" + Environment.NewLine + "• Call us at 1-800-555-0109 if you have an Auto policy<br/>" + Environment.NewLine + "• Call us at 1-800-555-0107 if you have a Home or Package policy<br/>" + Environment.NewLine + "• Check your inbox for your confirmation email";

	//These are used in quote routing
	public List<string> StateCodes { get; }
	public List<string> PlanCodes { get; }
	public List<string> ProductCodes { get; }
	public List<PolicyTypeEnum> AllowedPolicyTypes { get; }
	public ApplicationBrand Brand { get; }
	public AppName AppName { get; }

	// Payment Method Processing
	public string PaymentMethodProcessingText { get; }
	public string PaymentSubmissionConfirmationMessage =>
								 "By clicking Submit Payment you authorize the card account you designated to be charged in the amount referenced above. The charge will occur today.";

	// Claims
	public string ClaimsTitle { get; }

	// Change Password Screen
	public string ChangePasswordRequirementText { get; }
	public bool DisplayPolicyQuickLink { get; }
	public string PolicyDocumentsHeaderText { get; }
	/// <summary>
	/// A brand that declares its own AdaWarningSigningRequest, as Encompass does, puts its website
	/// in this text.
	/// </summary>
	public string AdaWarningSigningRequest => "Please note that the documents you will be viewing on the mobile device may not meet the statutory requirements for font size. To view documents in their original format you must access on our website at www.contoso.example using a non-mobile device.";

	/// <summary>
	/// Returns the brand name to be displayed on the "Let's Talk" section. This message may have dynamic text based on
	/// who the users agent is if the user has already logged in and has an agent external id.
	/// </summary>
	public string DefaultContactAgentMessageText { get; }

	/// <summary>
	/// Gets the text to show for Contact Claims Department where phone should not show
	/// </summary>
	public string ContactClaimsDepartmentMessage { get; }

	/// <summary>
	/// Returns the brand name to be displayed on the "Let's Talk" section. This message will display the users 
	/// Firm (agency) name if the user has already logged in and has an agent external id.
	/// </summary>
	public Task<string> ContactAgentMessageText(int firmID);

	/// <summary>
	/// Implementations fall back to BrandName when no firm name can be found.
	/// </summary>
	public Task<string> GetCompanyName(int firmID);
	/// <summary>
	/// Implementations return an empty string when no registration number is available.
	/// </summary>
	public Task<string> GetCompanyNaicNumber(int firmID);
	public string ClaimsDepartment { get; }
	public string ClaimsDepartmentEmail { get; }
	}
