/*
 * Supplies this brand's text, phone numbers, links, routing codes and platform key through
 * IAppSettings, with the per-firm methods returning fixed brand values. The constructor subscribes
 * the instance to DashboardMessage on the default WeakReferenceMessenger; when a
 * "DashboardDisplayed" message arrives, LoadMiscAPIData reads "CompanyContactNumber" from the
 * session store and, if it is non-empty, stores it and sets hasUserLoggedIn so later messages do
 * no further reads. It also declares its own ReinstatementTapToCallMessage wording with
 * "Representative" in place of "Agent".
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Devices;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core;

/// <summary>
/// Settings for the JALTARIX360 brand. The company contact number is loaded from the session once
/// the dashboard has been shown.
/// </summary>
public class JALTARIX360AppSettings : IAppSettings
    {
	public JALTARIX360AppSettings()
		{
		// Registers this recipient at most once for DashboardMessage; the weak reference means the
		// subscription alone does not keep this instance alive.
		if(!WeakReferenceMessenger.Default.IsRegistered<DashboardMessage>(this))
			{
			//This is used so we make the api call for the correct firm after splash screen. if user logged in on previous occassion.
			WeakReferenceMessenger.Default.Register<DashboardMessage>(this, async (r, m) =>
			{
				//Load data when user log in sucessfuly either from splash or by navigating to dashboard page as soon as we log in
				if(m.Value == ("DashboardDisplayed") && !hasUserLoggedIn)
					{
					// Awaited inside an async lambda, so the messenger does not wait for the
					// session read to finish before carrying on.
					await LoadMiscAPIData();
					}
			});
			}
		}
	/// <summary>
	/// Re-checks the flag because it may be reached after an earlier read already succeeded. A null
	/// or empty result leaves hasUserLoggedIn false, so the next "DashboardDisplayed" message reads
	/// the session again.
	/// </summary>
	private async Task LoadMiscAPIData()
		{
		if (hasUserLoggedIn)
			{
			return;
			}

		// Resolves StateManagerContainer from App.Services at call time and reads the string
		// stored under the "CompanyContactNumber" session key.
		var resp = await App.Services.GetService<SyleVel.LorsaRio.Shared.Client.Core.StateManagement.StateManagerContainer>().Session.GetAsync<string>("CompanyContactNumber");
		if(!string.IsNullOrEmpty(resp))
			{
			hasUserLoggedIn = true;
			companyContactNumberFromAPI = resp;
			}
		}
	/// <summary>
	/// Set only after a non-empty contact number is read; once true, the handler and
	/// LoadMiscAPIData skip any further session reads. Its name aside, this class uses it to record
	/// that read and nothing else.
	/// </summary>
	bool hasUserLoggedIn;
	/// <summary>
	/// Starts as a fixed number and is replaced by the session value the first time LoadMiscAPIData
	/// finds one.
	/// </summary>
	string companyContactNumberFromAPI = "1-800-555-0103";
	private readonly IMessagingCenterWrapper _messagingCenter;
	public string BrandName => "Contoso Assurance";

	public string BrandNameShort => "Contoso";

	public string AppURIForEsign => "contoso-app://e-sign";

	public string AppURIForLogin => "contoso-app://login-result";

	public string MerchantName => "Contoso Assurance";

	public string FooterMessage => "Contoso, a Litware company. All Rights Reserved.";

	public string ClaimsServicePhone => "1-800-555-0107";

	/// <summary>
	/// Forwards to ClaimsServicePhone, so claims service and claims department share one number.
	/// </summary>
	public string ClaimsDepartmentPhone => ClaimsServicePhone;

	public string ClaimsDepartment => "Contoso Assurance Claims Department";

	public string ClaimsDepartmentEmail => "Claims@contoso.example";

	public string RoadsidePhone => "1-800-555-0108";

	public string CustomerServicePhone => "1-800-555-0107";

	/// <summary>
	/// Same digits as CustomerServicePhone without dashes, kept as a separate literal.
	/// </summary>
	public string CompanyPhone => "18005550107";

	public string CompanyWebsiteUrl => "https://customer.contoso.example/Home";

	/// <summary>
	/// Forwards to CompanyWebsiteUrl, so both properties return the same address.
	/// </summary>
	public string GoPaperlessUrl => CompanyWebsiteUrl;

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

	public string LearningCenterURI => "https://contoso.example/policyholders/insurance-basics/";

	public string TermsAndConditionsUrl => "https://privacy.contoso.example/contoso/termsandconditions";
	public string CaliforniaPolicyUrl => "https://privacy.contoso.example/contoso/onlineprivacystatement#infocollection";
	public string PrivacyAndSecurityUrl => "https://privacy.contoso.example/contoso/onlineprivacystatement";

	public List<string> StateCodes => new() { "TN" , "WA" };

	public List<string> PlanCodes => new() { "2R", "2V", "3R", "BX", "HQ", "TN", "YA", "YB", "2A", "2G", "MB", "SZ", "SW"};

	public List<string> ProductCodes => new() { "PPA", "EQ", "FM", "DF", "HO", "PKG" };

	public Enums.ApplicationBrand Brand => Enums.ApplicationBrand.JALTARIX360;

	public AppName AppName => AppName.Custom360;

	public List<PolicyTypeEnum> AllowedPolicyTypes => new() { PolicyTypeEnum.PPA };// If this changes, and the platform decides to support home for JALTARIX360, this value should be changed to AnyPolicyType

	public string VerifyRegistrationText => "Let's verify your details to register for an account.";

	public string LocateStoreMessage => $"{"Tap to locate the nearest"} {BrandName} {"Store to speak to a Representative"}";

	public string LocateStoreLink => " Locate the closest ";

	public string StoreName => $"{BrandName} {"Store"}";

	public string PaymentMethodProcessingText => $"For a convenient payment process, {BrandName} allows you to store two different payment methods on your account. If you need to change your payment information, simply delete your saved payment method, and then add another.";

	public string ClaimsTitle => "Claims";

	public string VehicleCoverageTitleText => "Vehicle Coverages";

	public string SpeakWithAgentText => "To speak directly with your Representative:";
	public string EditProfileDialogText => $"Need to make changes? You are now leaving the Contoso app and being redirected to make edits to your profile.";
	public string ReinstatementTapToCallMessage => $"If you have any questions tap to call and speak with a {BrandName} Representative over the phone.";

	public string PasswordRequirementsText => "Must be 12-16 characters and include three of the following: one lowercase letter, one uppercase letter, one number, & one special character.";
	public string ChangePasswordRequirementText => $"Must be 12-16 characters and include three of the following: one lowercase letter, one uppercase letter, one number, & one special character";
	public bool DisplayPolicyQuickLink => true;

	public string PolicyDocumentsHeaderText => "Policy Documents";

	public string AdaWarningSigningRequest => "Please note that the documents you will be viewing on the mobile device may not meet the statutory requirements for font size. To view documents in their original format you must access on our website at www.contoso.example using a non-mobile device.";

	public string DefaultContactAgentMessageText => $"{"Tap to call and speak with a"} {BrandName} {"Representative over the phone"}";

	public string ContactClaimsDepartmentMessage => "Tap to call and speak with the claims department";
	

	public string IDCardDownloadErrorMessage => "We apologize for the inconvience, but we are unable to process your request. Please try again later, or call " + CustomerServicePhone + " for immediate assistance.";

	/// <summary>
	/// Ignores firmID and builds the same wording as DefaultContactAgentMessageText, with no await
	/// or lookup.
	/// </summary>
	public async Task<string> ContactAgentMessageText(int firmID)
		{
		return $"{"Tap to call and speak with a"} {BrandName} {"Representative over the phone"}";
		}


	/// <summary>
	/// Returns BrandName for any firm ID.
	/// </summary>
	public async Task<string> GetCompanyName(int firmID)
		{
		return BrandName;
		}

	/// <summary>
	/// Returns an empty string for any firm ID, as BelmeToAppSettings does.
	/// </summary>
	public async Task<string> GetCompanyNaicNumber(int firmID)
		{
		return string.Empty;
		}
	}
