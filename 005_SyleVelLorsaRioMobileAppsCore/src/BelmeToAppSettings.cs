/*
 * Supplies one brand's app-wide text, phone numbers, links, routing codes and platform key through
 * the IAppSettings contract, so shared code can read brand details without branching on the brand.
 * Several values are built from others at each read: the claims service phone forwards to the
 * customer service phone, and the store, contact and payment texts interpolate BrandName. Each
 * list property builds a new list on every get. The three async methods finish without awaiting
 * anything and return fixed results.
 */
using Microsoft.Maui.Devices;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.MobileApps.Core;
/// <summary>
/// Settings for the BelmeTo brand. Every value is fixed, so the firm ID passed to the async members
/// is never used and no lookup is made.
/// </summary>
public class BelmeToAppSettings : IAppSettings
	{
	public BelmeToAppSettings(IServiceProvider serviceProvider)
		{
		}
	public string BrandName =>"Fabrikam Assurance";

	public string BrandNameShort => "Fabrikam";

	public string AppURIForEsign => "fabrikam://e-sign";

	public string AppURIForLogin => "fabrikam://login-result";

	public string MerchantName =>"Fabrikam Assurance";

	public string FooterMessage => "Fabrikam Assurance";

	/// <summary>
	/// Reads CustomerServicePhone on each get, so the two numbers stay equal if that one changes.
	/// </summary>
	public string ClaimsServicePhone => CustomerServicePhone;

	public string ClaimsDepartmentPhone => "1-800-555-0101";

	public string RoadsidePhone => "1-800-555-0102";

	public string CustomerServicePhone => "1-800-555-0103";

	/// <summary>
	/// Holds the same digits as CustomerServicePhone without dashes; the two are separate literals,
	/// so a change to one has to be copied to the other by hand.
	/// </summary>
	public string CompanyPhone => "18005550103";

	public string CompanyWebsiteUrl => "https://www.fabrikam.example";

	public string GoPaperlessUrl => "https://www.fabrikam.example";

	public string AppCenterKey
		{
		get
			{
			// Only iOS gets the first key; Android and every other platform reported by DeviceInfo
			// fall through to the second.
			if(DeviceInfo.Platform == DevicePlatform.iOS)
				{
				return "<APPCENTER_IOS_APP_SECRET>";
				}
			return "<APPCENTER_ANDROID_APP_SECRET>";
			}
		}

	public string TermsAndConditionsUrl => "https://www.fabrikam.example/terms-and-conditions";
	public string CaliforniaPolicyUrl => "https://privacy.contoso.example/fabrikam/onlineprivacystatement#infocollection";
	public string PrivacyAndSecurityUrl => "https://privacy.contoso.example/fabrikam/onlineprivacystatement";

	/// <summary>
	/// Each get returns a fresh list, so a caller that adds or removes codes changes only its own
	/// copy.
	/// </summary>
	public List<string> StateCodes => new() { "TN", "WA" };

	/// <summary>
	/// These codes are used in quote routing; order is kept as listed, and this brand carries "S4",
	/// which the JALTARIX360 list lacks.
	/// </summary>
	public List<string> PlanCodes => new() { "2R", "2V", "3R", "BX", "HQ", "TN", "YA", "YB", "2A", "2G", "MB", "SZ", "SW", "S4" };

	public List<string> ProductCodes => new() { "PPA", "EQ" , "FM" , "DF" , "HO" , "PKG" };

	public Enums.ApplicationBrand Brand => Enums.ApplicationBrand.BelmeTo;

	public AppName AppName => AppName.BelmeTo;

	public List<PolicyTypeEnum> AllowedPolicyTypes => new() { PolicyTypeEnum.PPA };

	public string VerifyRegistrationText => "Let's verify your details to register for an account.";

	/// <summary>
	/// BrandName is read at each get, so this and the other interpolated texts follow any change to
	/// it.
	/// </summary>
	public string LocateStoreMessage => $"Tap to locate the nearest {BrandName} Store to speak to an Agent";

	public string LocateStoreLink => " Locate the closest ";

	public string StoreName => $"{BrandName} {"Store"}";

	public string PaymentMethodProcessingText => $"For a convenient payment process, {BrandName} allows you to store two different payment methods on your account. If you need to change your payment information, simply delete your saved payment method, and then add another.";

	public string ClaimsTitle => "Claims";

	public string VehicleCoverageTitleText => "Policy Coverages";

	public string SpeakWithAgentText => "To speak directly with your Agent:";
	public string EditProfileDialogText => $"Need to make changes? You are now leaving the Fabrikam app and being redirected to make edits to your profile.";

	public string PasswordRequirementsText => "Must be 12-16 characters and include three of the following: one lowercase letter, one uppercase letter, one number, & one special character.";

	public string ChangePasswordRequirementText => $"Must be 12-16 characters and include three of the following: one lowercase letter, one uppercase letter, one number, & one special character";

	public bool DisplayPolicyQuickLink => true;
	public string PolicyDocumentsHeaderText => "Policy Summary Documents";

	public string AdaWarningSigningRequest => "Please note that the documents you will be viewing on the mobile device may not meet the statutory requirements for font size. To view documents in their original format you must access on our website at www.contoso.example using a non-mobile device.";

	public string DefaultContactAgentMessageText => $"{"Tap to call and speak with a"} {BrandName} {"Agent over the phone"}";

	public string ContactClaimsDepartmentMessage => "Tap to call and speak with the claims department";
	public string LearningCenterURI => "https://www.fabrikam.example/learning-center";

	/// <summary>
	/// Built by concatenation at each read, so it always quotes the current CustomerServicePhone.
	/// </summary>
	public string IDCardDownloadErrorMessage => "We apologize for the inconvenience, but we are unable to process your request. Please try again later, or call " + CustomerServicePhone + " for immediate assistance.";
	public string ClaimsDepartment => "Fabrikam Assurance Claims Department";
	public string ClaimsDepartmentEmail => "claims@contoso.example";

	/// <summary>
	/// Produces the same wording as DefaultContactAgentMessageText, spelled out again here rather
	/// than read from that property.
	/// </summary>
	public async Task<string> ContactAgentMessageText(int firmID)
		{
		return $"{"Tap to call and speak with a"} {BrandName} {"Agent over the phone"}";
		}


	/// <summary>
	/// Every firm maps to BrandName, which matches the fallback EncompassAppSettings uses when a
	/// firm lookup fails.
	/// </summary>
	public async Task<string> GetCompanyName(int firmID)
		{
		return BrandName;
		}

	/// <summary>
	/// Returns an empty string, the same value EncompassAppSettings gives for an unknown firm or a
	/// failed lookup.
	/// </summary>
	public async Task<string> GetCompanyNaicNumber(int firmID)
		{
		return string.Empty;
		}
	}
