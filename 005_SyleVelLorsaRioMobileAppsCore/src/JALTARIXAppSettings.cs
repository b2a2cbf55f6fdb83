using CommunityToolkit.Mvvm.Messaging;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;

namespace SyleVel.LorsaRio.MobileApps.Core;

    /// <summary>
    /// Class JALTARIXAppSettings.
    /// Implements the <see cref="IAppSettings" />
    /// </summary>
    /// <seealso cref="IAppSettings" />
    public class JALTARIXAppSettings : IAppSettings
    {
        /// <summary>
        /// Set but never assigned in the shown constructor; the class fetches services through
        /// App.Services when it needs them.
        /// </summary>
        private readonly IServiceProvider _serviceProvider;
        private readonly IMessagingCenterWrapper _messagingCenter;
        /// <summary>
        /// Becomes true only once a non-empty company number has been read from the session. It
        /// then stops further session lookups for the life of this instance.
        /// </summary>
        private bool hasUserLoggedIn;
        /// <summary>
        /// Default roadside number, returned by RoadsidePhone until LoadMiscAPIData finds a
        /// non-empty "CompanyContactNumber" in the session.
        /// </summary>
        private string companyContactNumberFromAPI = "1-800-555-0101";
        /// <summary>
        /// The serviceProvider argument is not stored. The only work done here is subscribing this
        /// instance to DashboardMessage.
        /// </summary>
        public JALTARIXAppSettings(IServiceProvider serviceProvider)
        {
            // Register for the DashboardMessage.
            if (!WeakReferenceMessenger.Default.IsRegistered<DashboardMessage>(this))
            {
                // WeakReferenceMessenger holds this recipient weakly, so the subscription does not
                // keep the settings object alive. The IsRegistered check keeps a second
                // registration for the same recipient from throwing.
                WeakReferenceMessenger.Default.Register<DashboardMessage>(this, async (r, m) =>
               {
                    // Only the exact value "DashboardDisplayed" triggers a load. Once a number has
                    // been loaded, later dashboard visits do nothing.
                    if (m.Value == "DashboardDisplayed" && !hasUserLoggedIn)
                   {
                       // This is an async lambda, so the messenger does not await it. An exception
                       // thrown during the load is not surfaced to the sender.
                       await LoadMiscAPIData();
                   }
               });
            }
        }

        /// <summary>
        /// Copies the session's "CompanyContactNumber" into the roadside number the first time a
        /// non-empty value is present. If the value is null or empty, the default is kept and the
        /// next dashboard message tries again.
        /// </summary>
        private async Task LoadMiscAPIData()
        {
            // This repeats the caller's check, so a direct call after a successful load is also a
            // no-op.
            if (hasUserLoggedIn) //We want to avoid hiting the API every time the user goes back to Dashboard. Can changed later if necessary.
            {
                return;
            }
            // The service is resolved from the static App.Services container, not from the
            // constructor argument. GetService returns null if StateManagerContainer is not
            // registered.
            var stateManager = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<StateManagerContainer>(App.Services);
            string companyNumber = await stateManager.Session.GetAsync<string>("CompanyContactNumber");
            if (!string.IsNullOrEmpty(companyNumber))
            {
                // The flag is set only on a non-empty value. An empty session entry therefore
                // leaves the method free to retry on a later dashboard visit.
                hasUserLoggedIn = true;
                companyContactNumberFromAPI = companyNumber;
            }
        }

        /// <summary>
        /// Gets the brand name.
        /// </summary>
        /// <value>The brand name.</value>
        public string BrandName
        {
            get
            {
                return "Crestline Mutual Assurance";
            }
        }


        /// <summary>
        /// Gets the brand name short.
        /// </summary>
        /// <value>The brand name short.</value>
        public string BrandNameShort
        {
            get
            {
                return "Crestline Mutual";
            }
        }

        /// <summary>
        /// Gets the application URI for esign.
        /// </summary>
        /// <value>The application URI for esign.</value>
        public string AppURIForEsign
        {
            get
            {
                return "jaltarix-app://e-sign";
            }
        }

    /// <summary>
    /// Gets the application URI for login.
    /// </summary>
    /// <value>The application URI for login.</value>
    public string AppURIForLogin
    {
        get
        {
            return "jaltarix-app://login-result";
        }
    }

    /// <summary>
    /// Gets the name of the merchant.
    /// </summary>
    /// <value>The name of the merchant.</value>
    public string MerchantName
        {
            get
            {
                return "Crestline Mutual Assurance";
            }
        }

        /// <summary>
        /// Gets the footer message.
        /// </summary>
        /// <value>The footer message.</value>
        public string FooterMessage
        {
            get
            {
                return @"Crestline Mutual, a Summit Holdings company. All Rights Reserved.";
            }
        }

        /// <summary>
        /// Gets the claims service phone.
        /// </summary>
        /// <value>The claims service phone.</value>
        public string ClaimsServicePhone
        {
            get 
            {
                return "1-800-555-0102";
            }
        }

        /// <summary>
        /// Gets the claims department phone.
        /// </summary>
        /// <value>The claims department phone.</value>
        public string ClaimsDepartmentPhone
        {
            get
            {
                // Always the same number as ClaimsServicePhone, so changing that property changes
                // both.
                return ClaimsServicePhone;
            }
        }

        /// <summary>
        /// Gets the claims department.
        /// </summary>
        /// <value>The claims department.</value>
        public string ClaimsDepartment
        {
            get
            {
                return "Crestline Mutual Assurance Claims Department";
            }
        }

        /// <summary>
        /// Gets the claims department email.
        /// </summary>
        /// <value>The claims department email.</value>
        public string ClaimsDepartmentEmail
        {
            get
            {
                return "claims@crestlinemutual.example";
            }
        }

        /// <summary>
        /// Gets the roadside phone.
        /// </summary>
        /// <value>The roadside phone.</value>
        public string RoadsidePhone
        {
            get
            {
                // This value can change at runtime. It starts as the built-in default and becomes
                // the session number after the first successful dashboard load, so callers should
                // read it each time rather than caching it.
                return this.companyContactNumberFromAPI;
            }
        }

        /// <summary>
        /// Gets the customer service phone.
        /// </summary>
        /// <value>The customer service phone.</value>
        public string CustomerServicePhone
        {
            get
            {
                return "1-800-555-0103";
            }
        }

        /// <summary>
        /// Gets the company phone.
        /// </summary>
        /// <value>The company phone.</value>
        public string CompanyPhone
        {
            get
            {
                // Digits only, with no dashes. It is the same number as CustomerServicePhone, kept
                // in a form suited to building dial links.
                return "18005550103";
            }
        }

        /// <summary>
        /// Gets the company website URL.
        /// </summary>
        /// <value>The company website URL.</value>
        public string CompanyWebsiteUrl
        {
            get
            {
                return "https://mypolicy.crestlinemutual.example";
            }
        }

        /// <summary>
        /// Gets the go paperless URL.
        /// </summary>
        /// <value>The go paperless URL.</value>
        public string GoPaperlessUrl
        {
            get
            {
                // Always the company website URL, so paperless sign-up follows any change to
                // CompanyWebsiteUrl.
                return CompanyWebsiteUrl;
            }
        }

        /// <summary>
        /// Gets the appcenter key.
        /// </summary>
        /// <value>The appcenter key.</value>
        public string AppCenterKey
        {
            get
            {
                // iOS gets its own key. Every other platform, not only Android, gets the second
                // value.
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    return "<APPCENTER_IOS_APP_SECRET>";
                }
                else
                {
                    return "<APPCENTER_ANDROID_APP_SECRET>";
                }
            }
        }

        /// <summary>
        /// Gets the learning center URI.
        /// </summary>
        /// <value>The learning center URI.</value>
        public string LearningCenterURI
        {
            get
            {
                return "https://www.crestlinemutual.example/policyholders/insurance-basics/";
            }
        }

        /// <summary>
        /// Gets the terms and conditions URL.
        /// </summary>
        /// <value>The terms and conditions URL.</value>
        public string TermsAndConditionsUrl
        {
            get
            {
                return "https://privacy.crestlinemutual.example/termsandconditions";
            }
        }

        /// <summary>
        /// Gets the california policy URL.
        /// </summary>
        /// <value>The california policy URL.</value>
        public string CaliforniaPolicyUrl
        {
            get
            {
                return "https://privacy.crestlinemutual.example/onlineprivacystatement#infocollection";
            }
        }

        /// <summary>
        /// Gets the privacy and security URL.
        /// </summary>
        /// <value>The privacy and security URL.</value>
        public string PrivacyAndSecurityUrl
        {
            get
            {
                return "https://privacy.crestlinemutual.example/onlineprivacystatement";
            }
        }

        /// <summary>
        /// Gets the state codes.
        /// </summary>
        /// <value>The state codes.</value>
        public List<string> StateCodes
        {
            get
            {
                // A new list is built on each read, so changes a caller makes to it never affect
                // later reads.
                return new List<string>
                {
                    "TN",
                    "WA"
                };
            }
        }

        /// <summary>
        /// Gets the plan codes.
        /// </summary>
        /// <value>The plan codes.</value>
        public List<string> PlanCodes
        {
            get
            {
                // List of plan codes we support.
                return new List<string>
                {
                    "2R",
                    "2V",
                    "3R",
                    "BX",
                    "HQ",
                    "TN",
                    "YA",
                    "YB",
                    "2A",
                    "2G",
                    "MB",
                    "SZ",
                    "SW"
                };
            }
        }

        /// <summary>
        /// Gets the product codes.
        /// </summary>
        /// <value>The product codes.</value>
        public List<string> ProductCodes
        {
            get
            {
                return new List<string>
                {
                    "PPA",
                    "EQ",
                    "FM",
                    "DF",
                    "HO",
                    "PKG"
                };
            }
        }

        /// <summary>
        /// Gets the brand.
        /// </summary>
        /// <value>The brand.</value>
        public ApplicationBrand Brand
        {
            get
            {
                return ApplicationBrand.JALTARIX;
            }
        }

        /// <summary>
        /// Gets the name of the application.
        /// </summary>
        /// <value>The name of the application.</value>
        public Models.Enums.AppName AppName
        {
            get
            {
                return Models.Enums.AppName.JALTARIX;
            }
        }

        /// <summary>
        /// Gets the allowed policy types.
        /// </summary>
        /// <value>The allowed policy types.</value>
        public List<Models.Enums.PolicyTypeEnum> AllowedPolicyTypes
        {
            get
            {
                return new List<Models.Enums.PolicyTypeEnum>{
                    Models.Enums.PolicyTypeEnum.PPA
            };
            }
        }

        /// <summary>
        /// Gets the verify registration text.
        /// </summary>
        /// <value>The verify registration text.</value>
        public string VerifyRegistrationText
        {
            get
            {
                return "Let's verify your details to register for an account.";
            }
        }

        /// <summary>
        /// Gets the locate store message.
        /// </summary>
        /// <value>The locate store message.</value>
        public string LocateStoreMessage
        {
            get
            {
                // Built from BrandName, so renaming the brand updates this text. Example: "Tap to
                // locate the nearest Crestline Mutual Assurance Store to speak to a
                // Representative".
                return "Tap to locate the nearest " + BrandName + " Store to speak to a Representative";
            }
        }

        /// <summary>
        /// Gets the locate store link.
        /// </summary>
        /// <value>The locate store link.</value>
        public string LocateStoreLink
        {
            get
            {
                // The leading and trailing spaces are part of the value and appear to be meant for
                // joining with surrounding text.
                return " Locate the closest ";
            }
        }

        /// <summary>
        /// Gets the name of the store.
        /// </summary>
        /// <value>The name of the store.</value>
        public string StoreName
        {
            get
            {
                return BrandName + " Store";
            }
        }

        /// <summary>
        /// Gets the payment method processing text.
        /// </summary>
        /// <value>The payment method processing text.</value>
        public string PaymentMethodProcessingText
        {
            get
            {
                return "For a convenient payment process, " + BrandName + " allows you to store two different payment methods on your account. If you need to change your payment information, simply delete your saved payment method, and then add another.";
            }
        }

        /// <summary>
        /// Gets the claims title.
        /// </summary>
        /// <value>The claims title.</value>
        public string ClaimsTitle
        {
            get
            {
                return "Claims";
            }
        }

        /// <summary>
        /// Gets the vehicle coverage title text.
        /// </summary>
        /// <value>The vehicle coverage title text.</value>
        public string VehicleCoverageTitleText
        {
            get
            {
                return "Policy Coverages";
            }
        }

        /// <summary>
        /// Gets the speak with agent text.
        /// </summary>
        /// <value>The speak with agent text.</value>
        public string SpeakWithAgentText
        {
            get
            {
                return @"To speak directly with your Representative:";
            }
        }

        /// <summary>
        /// Gets the edit profile dialog text.
        /// </summary>
        /// <value>The edit profile dialog text.</value>
        public string EditProfileDialogText
        {
            get
            {
                return "Need to make changes? You are now leaving the Crestline Mutual app and being redirected to make edits to your profile.";
            }
        }

        /// <summary>
        /// Gets the reinstatement tap to call message.
        /// </summary>
        /// <value>The reinstatement tap to call message.</value>
        public string ReinstatementTapToCallMessage
        {
            get
            {
                return "If you have any questions tap to call and speak with a " + BrandName + " Representative over the phone.";
            }
        }

        /// <summary>
        /// Gets the password requirements text.
        /// </summary>
        /// <value>The password requirements text.</value>
        public string PasswordRequirementsText
        {
            get
            {
                return "Must be 12-16 characters and include three of the following: one lowercase letter, one uppercase letter, one number, & one special character.";
            }
        }

        /// <summary>
        /// Gets the change password requirement text.
        /// </summary>
        /// <value>The change password requirement text.</value>
        public string ChangePasswordRequirementText
        {
            get
            {
                // Same wording as PasswordRequirementsText except for the missing final period.
                return "Must be 12-16 characters and include three of the following: one lowercase letter, one uppercase letter, one number, & one special character";
            }
        }

        /// <summary>
        /// Gets a value indicating whether [display policy quick link].
        /// </summary>
        /// <value><c>true</c> if [display policy quick link]; otherwise, <c>false</c>.</value>
        public bool DisplayPolicyQuickLink
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the policy documents header text.
        /// </summary>
        /// <value>The policy documents header text.</value>
        public string PolicyDocumentsHeaderText
	{
		get
		{
			return "Policy Summary Documents";
		}
	}

	/// <summary>
	/// Gets the ada warning signing request.
	/// </summary>
	/// <value>The ada warning signing request.</value>
	public string AdaWarningSigningRequest
	{
		get
		{
			return @"Please note that the documents you will be viewing on the mobile device may not meet the statutory requirements for font size. To view documents in their original format you must access on our website at www.crestlinemutual.example using a non-mobile device.";
		}
	}

	/// <summary>
	/// Gets the default contact agent message text.
	/// </summary>
	/// <value>The default contact agent message text.</value>
	public string DefaultContactAgentMessageText
	{
		get
		{
			return $"Tap to call and speak with a {this.BrandName} Representative over the phone";
		}
	}

	/// <summary>
	/// Gets the contact claims department message.
	/// </summary>
	/// <value>The contact claims department message.</value>
	public string ContactClaimsDepartmentMessage
	{
		get
		{
			return $"Tap to call and speak with the claims department";
		}
	}

	/// <summary>
	/// Gets the identifier card download error message.
	/// </summary>
	/// <value>The identifier card download error message.</value>
	public string IDCardDownloadErrorMessage
	{
		get
		{
			// Embeds CustomerServicePhone, not the roadside number loaded from the session.
			return $"We apologize for the inconvience, but we are unable to process your request. Please try again later, or call {this.CustomerServicePhone} for immediate assistance.";
		}
	}

	/// <summary>
	/// Contacts the agent message text.
	/// </summary>
	/// <param name="firmID">The firm identifier.</param>
	/// <returns>Task&lt;System.String&gt;.</returns>
	public async Task<string> ContactAgentMessageText(int firmID) 
	{
		// The firmID argument is ignored, and the method completes synchronously even though it is
		// declared async. Every firm gets the same brand-wide text.
		return $"Tap to call and speak with a {this.BrandName} Representative over the phone";
	}

	/// <summary>
	/// Gets the name of the company.
	/// </summary>
	/// <param name="firmID">The firm identifier.</param>
	/// <returns>Task&lt;System.String&gt;.</returns>
	public async Task<string> GetCompanyName(int firmID)
	{
		// The firmID argument is ignored. This always returns BrandName.
		return this.BrandName;
	}

	/// <summary>
	/// Gets the name of the company naic number.
	/// </summary>
	/// <param name="firmID">The firm identifier.</param>
	/// <returns>Task&lt;System.String&gt;.</returns>
	public async Task<string> GetCompanyNaicNumber(int firmID)
	{
		// Always returns an empty string for this brand, whatever the firmID.
		return string.Empty;
	}
}
