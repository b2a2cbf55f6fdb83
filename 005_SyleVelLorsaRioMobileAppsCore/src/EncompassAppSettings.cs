/*
 * Supplies another brand's text, phone numbers, links, routing codes and platform key through
 * IAppSettings, and resolves per-firm details at runtime. ContactAgentMessageText, GetCompanyName
 * and GetCompanyNaicNumber all go through GetCompanyInfo, which asks IAgentProfileLookupService
 * for a firm and keeps successful answers in a per-instance dictionary, so one lookup serves both
 * the name and the NAIC number. For the Unknown firm ID or a failed lookup, the name falls back to
 * BrandName and the NAIC number to an empty string.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Devices;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.QuoteRouting.AgentLookup;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core;

public class EncompassAppSettings : IAppSettings
    {
	/// <summary>
	/// Cache keyed by firm ID; only responses with a non-empty FirmName are added and entries are
	/// never removed, so a firm that was found is not fetched again by this instance.
	/// </summary>
	Dictionary<int, GetCompanyInfoResponse> _firmData = new Dictionary<int, GetCompanyInfoResponse>();
	/// <summary>
	/// Kept so the lookup service is resolved at call time in GetCompanyInfo rather than in the
	/// constructor.
	/// </summary>
	IServiceProvider _serviceProvider;
	public EncompassAppSettings(IServiceProvider serviceProvider)
		{
		_serviceProvider = serviceProvider;
		}
	public string BrandName => "Tailspin Assurance";
	public string BrandNameShort => "Tailspin";
	public string AppURIForEsign => "tailspin://e-sign";

	public string AppURIForLogin => "tailspin://login-result";

	public string MerchantName => "Tailspin Assurance";

	public string FooterMessage => "Litware. All Rights Reserved.";

	public string ClaimsServicePhone => "1-800-555-0104";

	/// <summary>
	/// Empty, as is ContactClaimsDepartmentMessage, so this brand supplies no separate claims
	/// department number or message.
	/// </summary>
	public string ClaimsDepartmentPhone => string.Empty;

	public string RoadsidePhone => "1-800-555-0105";

	public string CustomerServicePhone => "800-555-0106";

	public string CompanyPhone => "800-555-0106";

	public string CompanyWebsiteUrl => "https://www.tailspin.example";

	public string GoPaperlessUrl => "https://www.tailspin.example";
	public string ClaimsDepartment => MerchantName;

	public string ClaimsDepartmentEmail => "claims@contoso.example";

	public string AppCenterKey
		{
		get
			{
			if(DeviceInfo.Platform == DevicePlatform.iOS)
				{
				return "<APPCENTER_IOS_APP_SECRET>";
				}
			return "<APPCENTER_ANDROID_APP_SECRET>";
			}
		}
	public string LearningCenterURI => "";

	public string TermsAndConditionsUrl => "https://my.tailspin.example/terms-and-conditions";
	public string CaliforniaPolicyUrl => "https://privacy.contoso.example/tailspin/onlineprivacystatement#infocollection";
	public string PrivacyAndSecurityUrl => "https://privacy.contoso.example/tailspin/onlineprivacystatement";

	public List<string> StateCodes => new() { "TN" , "WA" };

	public List<string> PlanCodes => new() { "EN" };

	public List<string> ProductCodes => new() { "PPA", "EQ" , "FM" , "DF" , "HO" , "PKG" ,"PPPA" };

	public Enums.ApplicationBrand Brand => Enums.ApplicationBrand.Encompass;

	public AppName AppName => AppName.Encompass;

	/// <summary>
	/// Lists HO as well as PPA, while the BelmeTo and JALTARIX360 settings list only PPA.
	/// </summary>
	public List<PolicyTypeEnum> AllowedPolicyTypes => new() { PolicyTypeEnum.HO, PolicyTypeEnum.PPA };

	public string VerifyRegistrationText => "Let's verify your details to register for an account. Please note that the Tailspin mobile app is only available in Tennessee. Please check back as we continue to add more states.";

	public string LocateStoreMessage => $"{"Tap to locate the nearest"} {BrandName} {"Store to speak to an Agent"}";

	public string LocateStoreLink => " Locate the closest ";

	public string StoreName => $"{BrandName} {"Store"}";

	public string PaymentMethodProcessingText => $"For a convenient payment process, {BrandName} allows you to store two different payment methods on your account. If you need to change your payment information, simply delete your saved payment method, and then add another.";

	public string ClaimsTitle => "File A Claim";

	public string VehicleCoverageTitleText => "Vehicle Coverages";

	public string SpeakWithAgentText => "To speak directly with your Agent:";
	public string EditProfileDialogText => $"Need to make changes? You are now leaving the {BrandName} app and being redirected to make edits to your profile.";

	/// <summary>
	/// Environment.NewLine puts each numbered requirement on its own line, using the line ending of
	/// the running platform.
	/// </summary>
	public string PasswordRequirementsText => $"Passwords must be 8-12 characaters and contain at least three of the following: {Environment.NewLine}  1. One lowercase letter{Environment.NewLine}  2. One uppercase letter{Environment.NewLine}  3. One number{Environment.NewLine}  4. One special character";

	public string ChangePasswordRequirementText => $"Must be 12-16 characters and 3 the following: One lowercase case letter, One uppercase case letter, One number, and One special character.";

	public bool DisplayPolicyQuickLink => true;

	public string PolicyDocumentsHeaderText => "Policy Documents";

	public string AdaWarningSigningRequest => "Please note that the documents you will be viewing on the mobile device may not meet the statutory requirements for font size. To view documents in their original format you must access on our website at " + CompanyWebsiteUrl + " using a non-mobile device.";

	public string DefaultContactAgentMessageText => $"{"Tap to call and speak with a"} {"Customer Service Representative over the phone"}";

	public string ContactClaimsDepartmentMessage => string.Empty;

	public string IDCardDownloadErrorMessage => $"We apologize for the inconvience, but we are unable to process your request. Please try again later, or call {CustomerServicePhone} for immediate assistance.";

	/// <summary>
	/// A firm ID equal to AppDefinedFirmID.Brand returns the default text with no lookup. Any other
	/// ID goes through GetCompanyName, which falls back to BrandName, and AddNounMarker picks the
	/// article: a firm named "Oak Agency" gives "Tap to call and speak with an Oak Agency Agent."
	/// </summary>
	public async Task<string> ContactAgentMessageText(int firmID)
		{
		if(firmID == (int)AppDefinedFirmID.Brand)
			{
			return DefaultContactAgentMessageText;
			}
		var firmName = await GetCompanyName(firmID);
		firmName = AddNounMarker(firmName);
		return $"{"Tap to call and speak with"} {firmName} {"Agent."}";
		}

	/// <summary>
	/// Starts from BrandName and replaces it only when a lookup for a known firm returns data; the
	/// ! holds because GetCompanyInfo only returns responses with a non-empty FirmName. Surrounding
	/// spaces are trimmed.
	/// </summary>
	public async Task<string> GetCompanyName(int firmID)
		{
		var firmName = BrandName;

		if(firmID != (int)AppDefinedFirmID.Unknown)
			{
			var companyInfo = await GetCompanyInfo(firmID);
			if(companyInfo != null)
				{
				firmName = companyInfo.FirmName!.Trim();
				}
			}

		return firmName;
		}
	/// <summary>
	/// The interpolation turns a null NaicNumber into an empty string before Trim, so the result is
	/// never null.
	/// </summary>
	public async Task<string> GetCompanyNaicNumber(int firmID)
		{
		var naicNumber = string.Empty;

		if(firmID != (int)AppDefinedFirmID.Unknown)
			{
			var companyInfo = await GetCompanyInfo(firmID);
			if(companyInfo != null)
				{
				naicNumber = $"{companyInfo.NaicNumber}".Trim();
				}
			}

		return naicNumber;
		}

	/// <summary>
	/// Chooses "a" or "an" by looking up the lowercased first character in a set of vowels,
	/// accented ones included, with a case-insensitive invariant comparison. "Elm Insurance" gives
	/// "an Elm Insurance", "Main Street Agency" gives "a Main Street Agency", and null or empty
	/// input gives an empty string.
	/// </summary>
	private string AddNounMarker(string inString)
		{
		if(string.IsNullOrEmpty(inString))
			return string.Empty;

		string _vowels = "aeiouéèe̋ȅëêĕe̊æøи";
		string _char = inString?.ToLower().Substring(0, 1);
		int _ret = _vowels.IndexOf(_char, StringComparison.InvariantCultureIgnoreCase);
		if(_ret >= 0) return $"an {inString}";

		return $"a {inString}";
		}

	/// <summary>
	/// Cached entries are returned first; otherwise the lookup service is resolved and called, and
	/// a response is cached and returned only if it is successful with a non-empty FirmName. Any
	/// exception, including a missing service registration, ends in null, and failures are not
	/// cached, so the next call tries again.
	/// </summary>
	private async Task<GetCompanyInfoResponse> GetCompanyInfo(int firmId)
		{
		try
			{
			if(_firmData.ContainsKey(firmId))
				{
				return _firmData[firmId];
				}
			var resp = await _serviceProvider.GetRequiredService<IAgentProfileLookupService>().GetCompanyName(firmId);
			if(resp.Successful && !string.IsNullOrEmpty(resp.Value?.FirmName))
				{
				_firmData.Add(firmId, resp.Value);
				return resp.Value;
				}
			}
		catch(Exception e)
			{
			e.Message.ToString();
			}
		return null;
		}
	}
