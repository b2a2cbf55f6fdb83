using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AirshipDotNet;
using CommunityToolkit.Maui.Converters;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Options;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.AccidentChecklist;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ChangePassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactPreferences;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactUs;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Faqs;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.GoPaperless;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.PrivacyLegal;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Profile;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Settings;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Bridge;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard
{
    /// <summary>
    /// Hamburger Menu View Model
    /// </summary>
    public class HamburgerMenuViewModel : PolicyBaseViewModel
    {
        /// <summary>
        /// Menu Page Types
        /// </summary>
        public enum MenuPageTypes
        {
            /// <summary>
            /// Contact Page
            /// </summary>
            Contact,

            /// <summary>
            /// Profile Page
            /// </summary>
            Profile,

            /// <summary>
            /// Logout Page
            /// </summary>
            Logout,

            /// <summary>
            /// FAQS help page
            /// </summary>
            FaqsHelp,

            /// <summary>
            /// Learning Center Page
            /// </summary>
            LearningCenter,

            /// <summary>
            /// Privacy Policy Page
            /// </summary>
            PrivacyLegal,

            /// <summary>
            /// Terms and Conditions Page
            /// </summary>
            TermsConditions,

            /// <summary>
            /// California Privacy Policy Page
            /// </summary>
            CaliforniaPrivacy,

            /// <summary>
            /// Roadside Assist Page
            /// </summary>
            RoadsideAssist,

            /// <summary>
            /// Accident Checklist Page
            /// </summary>
            AccidentChecklist,

            /// <summary>
            /// Contact Preferences Page
            /// </summary>
            ContactPreferences,

            /// <summary>
            /// Settings Page
            /// </summary>
            Settings,

            /// <summary>
            /// Change Password Page
            /// </summary>
            ChangePassword,

            /// <summary>
            /// Privacy and Security Page
            /// </summary>
            PrivacyAndSecurity,

            /// <summary>
            /// Terms and Condition Page
            /// </summary>
            TermsAndConditions,

            /// <summary>
            /// California Policy Page
            /// </summary>
            CaliforniaPolicy,

            /// <summary>
            /// Go Paperless Page
            /// </summary>
            GoPaperless,

            /// <summary>
            /// Security Page
            /// </summary>
            Security,
            
            /// <summary>
            /// Notifications channel ID
            /// </summary>
            Notifications,

            /// <summary>
            /// Appearence Page
            /// </summary>
            Appearence,

            /// <summary>
            /// Biometrics Page
            /// </summary>
            Biometrics,

            /// <summary>
            /// AutoPay Page
            /// </summary>
            AutoPay,

            /// <summary>
            /// Update AutoPay Page
            /// </summary>
            UpdateAutoPay,

            /// <summary>
            /// Remove AutoPay Page
            /// </summary>
            RemoveAutoPay
        }

        #region Members

        /// <summary>
        /// Dialog service reference
        /// </summary>
        public readonly IPopUpHelper _popUpHelper;

        /// <summary>
        /// Feature checker
        /// </summary>
        private readonly IFeatureChecker _featureManager;

        /// <summary>
        /// Endpoint options
        /// </summary>
        private readonly EndpointOptions _endpoints;

        /// <summary>
        /// State manager container
        /// </summary>
        private SyleVel.LorsaRio.Shared.Client.Core.StateManagement.StateManagerContainer _state;

        /// <summary>
        /// Bridge service
        /// </summary>
        private readonly IBridgeService _bridgeService;

        /// <summary>
        /// Messaging Center
        /// </summary>
        private readonly IMessagingCenterWrapper _messagingCenter;

        /// <summary>
        /// Hamburger menu options
        /// </summary>
        private List<Tuple<string, string, MenuPageTypes, string>> menuItems;

        /// <summary>
        /// backing field for IsBusy bindable property
        /// </summary>
        private bool isBusy;

        #endregion Members

        #region Commands

        /// <summary>
        /// Command triggered when a menu item is tapped
        /// </summary>
        public Command MenuItemTapped { get; }

        /// <summary>
        /// Command triggered when the menu collapse button is tapped
        /// </summary>
        public Command MenuCollapseButtonTapped { get; }

        /// <summary>
        /// Command triggered when the page retry is requested
        /// </summary>
        public Command PageRetryCommand { get; }

        #endregion Commands

        #region Properties

        /// <summary>
        /// Gets or sets Hamburger menu options
        /// </summary>
        [Reactive]
        public List<Tuple<string, string, MenuPageTypes, string>> MenuItems { get => menuItems; set => this.RaiseAndSetIfChanged(ref menuItems, value); }

        /// <summary>
        /// Gets or sets a value indicating whether gets or sets whether a model is busy handling async data calls
        /// update viewmodel using messaging centre
        /// </summary>
        [Reactive]
        public bool IsBusy { get => isBusy; set => this.RaiseAndSetIfChanged(ref isBusy, value); }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the Hamburger Menu View Model class
        /// </summary>
        public HamburgerMenuViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc)
            : base(l, essentials, p, n, m, c, idc)
        {
            Title = AppResources.MenuTitleMore;

            _popUpHelper = Service<IPopUpHelper>();
            _bridgeService = Service<IBridgeService>();
            _state = Service<SyleVel.LorsaRio.Shared.Client.Core.StateManagement.StateManagerContainer>();
            // The feature checker is resolved through the service provider so that a missing
            // registration throws here, while the view model is being built.
            _featureManager = Service<IServiceProvider>().GetRequiredService<IFeatureChecker>();

            MenuItemTapped = new Command<MenuPageTypes>(
                async (MenuPageTypes x) =>
                {
                    await LoadMenuItemPage(x);
                });

            MenuCollapseButtonTapped = new Command(ExecuteMenuCollapseButtonTappedAsync);

            // The endpoint values are read once here; later changes to the options are not picked
            // up by this instance.
            _endpoints = Service<IOptions<EndpointOptions>>().Value;

            _messagingCenter = m;

            // Retrying only resets the layout state; it does not reload the policy or rebuild the
            // menu.
            PageRetryCommand = new Command(() => PageState = LayoutState.None);
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Init view and Refresh policy
        /// </summary>
        /// <param name="initData">NavModel data</param>
        /// <returns>Task</returns>
        public override async Task Init(NavModel initData)
        {
            // The finally block always runs last and returns the page to LayoutState.None unless
            // the catch has set the Error state, which is kept so the retry layout is shown.
            try
            {
                // Set to loading state while we refresh policy config
                PageState = LayoutState.Loading;

                await base.Init(initData);

                // Runs after base.Init, so the menu is built from the policy that the base has
                // just loaded.
                await SetMenuOptions();
            }
            catch (Exception)
            {
                PageState = LayoutState.Error;
            }
            finally
            {
                if (PageState != LayoutState.Error)
                {
                    PageState = LayoutState.None;
                }
            }
        }

        /// <summary>
        /// The appearing method
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">Event Information</param>
        public override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // Update menu
            if (App.ShouldResetMenu)
            {
                await SetMenuOptions();
            }
        }

        private void ExecuteMenuCollapseButtonTappedAsync() => _navigationService.NavigateToDashboard();

        /// <summary>
        /// Builds the menu options
        /// </summary>
        /// <returns>Task</returns>
        private async Task SetMenuOptions()
        {
            // Update policy each time to ensure all menu items display correctly
            if (App.ShouldResetMenu)
            {
                // Cleared before the awaits below so a second appearance during the refresh does
                // not start another rebuild; if the refresh throws, the flag stays false and the
                // menu is not rebuilt again until something sets it back to true.
                App.ShouldResetMenu = false;

                // Clear menu if we return to rebuild
                MenuItems?.Clear();

                // Refresh policy data
                var updateResponse = await _serviceOrchestrator.RefreshPolicyDataById(Policy.PolicyId);

                Service<SyleVel.LorsaRio.Shared.Client.Core.StateManagement.StateManagerContainer>();

                Policy = await PolicyHelpers.GetPolicyByTerm(PolicyTerm.Current);
            }

            // Refresh fresh policy on navigation press
            var menuItems = new List<Tuple<string, string, MenuPageTypes, string>>();

            // Accident checklist
            var displayAccidentChecklist = await _featureManager.IsEnabledAsync("DisplayAccidentChecklistOnMenu");
            if (displayAccidentChecklist)
            {
                // Get product types as enum value for use below
                if (Enum.TryParse(Policy?.Product, out PolicyProducts products))
                {
                    // Suppress accident checklist for ancillary policies
                    if (products == PolicyProducts.BELMETO ||
                        products == PolicyProducts.PPA ||
                        products == PolicyProducts.PKG ||
                        products == PolicyProducts.MC)
                    {
                        menuItems.Add(Tuple.Create(AppResources.MenuAccidentChecklist, "\uF46C", MenuPageTypes.AccidentChecklist, "AccidentChecklistButton"));
                    }
                }
            }

            // Logout and auto pay (Encompass or 360 brands)
            if (App.IsBrandEncompass || App.IsBrandJALTARIX360)
            {
                // For these two brands Logout is placed near the top of the menu; the matching
                // block further down adds it at the end for all other brands, so it appears
                // exactly once either way.
                var displayLogout = await _featureManager.IsEnabledAsync("DisplayLogoutOnMenu");
                if (displayLogout)
                {
                    menuItems.Add(Tuple.Create(AppResources.MenuOptionLogout, "\uF08B", MenuPageTypes.Logout, "LogoutButton"));
                }

                // Display auto pay menu
                bool displayAutoPay = await _featureManager.IsEnabledAsync("EnableAutoPay");

                // The pattern match both skips a null policy and requires the concrete PolicyModel
                // type before the line-of-business data is read.
                if (Policy is PolicyModel policy && displayAutoPay)
                {
                    // Only the first line of business decides the auto-pay entries. The payment
                    // method must equal "DirectBill" exactly to offer enrolment, while the update
                    // and remove pair only needs the text to contain "CheckingSaving" or
                    // "CreditCard". Any other value, or none, adds no auto-pay entry.
                    if (policy?.LineOfBusinesses?.FirstOrDefault()?.PaymentMethod?.Equals("DirectBill") ?? false)
                    {
                        menuItems.Add(Tuple.Create(AppResources.MenuOptionEnrollAutoPay, "\uF0D6", MenuPageTypes.AutoPay, "AutoPayButton"));
                    }
                    else if ((policy?.LineOfBusinesses?.FirstOrDefault()?.PaymentMethod?.Contains("CheckingSaving") ?? false) ||
                        (policy?.LineOfBusinesses?.FirstOrDefault()?.PaymentMethod?.Contains("CreditCard") ?? false))
                    {
                        menuItems.Add(Tuple.Create(AppResources.MenuOptionUpdateAutoPay, "\uF0D6", MenuPageTypes.UpdateAutoPay, "UpdateAutoPayButton"));
                        menuItems.Add(Tuple.Create(AppResources.MenuOptionRemoveAutoPay, "\uF3D1", MenuPageTypes.RemoveAutoPay, "RemoveAutoPayButton"));
                    }
                }
            }

            // Display Roadside Assistance
            var displayRoadsideAssistance = await _featureManager.IsEnabledAsync("DisplayRoadsideAssistOnMenu");
            if (displayRoadsideAssistance)
            {
                // Get product types as enum value for use below
                if (Enum.TryParse(Policy?.Product, out PolicyProducts products))
                {
                    // Suppress if ancillary policy or JALTARIX direct channel
                    bool isAncillaryOrDirectChannel = products == PolicyProducts.BELMETO ||
                                          products == PolicyProducts.PPA ||
                                          products == PolicyProducts.PKG ||
                                          products == PolicyProducts.MC;

                    // Reached only when the product parsed, so Policy is known to be non-null
                    // here.
                    bool isDirectChannel = Policy.DistributionChannel == Channel.Direct;
                    bool isBrandJALTARIX = App.IsBrandJALTARIX;

                    // Shown only for the four listed products, and then hidden again when the
                    // brand is JALTARIX and the policy came through the direct channel; other
                    // brands keep it for direct-channel policies.
                    bool shouldDisplay = isAncillaryOrDirectChannel && !(isBrandJALTARIX && isDirectChannel);

                    if (shouldDisplay)
                    {
                        menuItems.Add(Tuple.Create(AppResources.RoadSideAssistanceTitle, "\uF1B9", MenuPageTypes.RoadsideAssist, "RoadsideAssistButton"));
                    }
                }
            }

            // Go paperless
            var displayGoPaperless = await _featureManager.IsEnabledAsync("DisplayGoPaperlessOnMenu");
            // Needs the flag on, flags present with IsLocked false, and at least one of the two
            // paperless conditions explicitly true; a null policy or null flags hides the entry.
            if (displayGoPaperless && Policy?.Flags is { IsLocked: false } policyFlags &&
                (policyFlags.CanEnrollInPaperlessBilling == true || policyFlags.IsPaperlessBillingConsentPending == true))
            {
                // The session user is read from the state manager held by the base class, not from
                // the _state field that the auto-pay bridge call uses.
                var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

                // A null opt-out value counts as not opted out, so the entry is shown unless the
                // flag is explicitly true.
                if (user.PaperlessBillingOptOut != true)
                {
                    menuItems.Add(Tuple.Create("Enroll in Go Paperless", "\uF0C6", MenuPageTypes.GoPaperless, "GoPaperlessButton"));
                }
            }

            // Contact Us
            var displayContactUs = await _featureManager.IsEnabledAsync("DisplayContactUsOnMenu");
            if (displayContactUs)
            {
                menuItems.Add(Tuple.Create(AppResources.MenuOptionContact, "\uF095", MenuPageTypes.Contact, "ContactUsButton"));
            }

            // Change Password
            var displayChangePassword = await _featureManager.IsEnabledAsync("DisplayChangePasswordOnMenu");
            if (displayChangePassword)
            {
                menuItems.Add(Tuple.Create(AppResources.MenuChangePassword, "\uF084", MenuPageTypes.ChangePassword, "ChangePasswordButton"));
            }

            // FAQS and Help
            var displayFaqsHelp = await _featureManager.IsEnabledAsync("DisplayMenuFAQsHelpOnMenu");
            if (displayFaqsHelp)
            {
               menuItems.Add(Tuple.Create(AppResources.MenuFAQsHelp, "\uF128", MenuPageTypes.FaqsHelp, "MISSING"));
            }


            // My Profile
            var displayMyProfile = await _featureManager.IsEnabledAsync("DisplayProfileOnMenu");
            if (displayMyProfile)
            {
                menuItems.Add(Tuple.Create(AppResources.MenuOptionProfile, "\uF2BD", MenuPageTypes.Profile, "UserProfileButton"));
            }

            // Contact Preferences
            var displayContactPreferences = await _featureManager.IsEnabledAsync("DisplayContactPreferencesOnMenu");
            if (displayContactPreferences)
            {
                // Only display if policy is unlocked
                if (Policy?.Flags is { IsLocked: false })
                {
                    menuItems.Add(Tuple.Create(AppResources.MenuContactPreferences, "\uF813", MenuPageTypes.ContactPreferences, "ContactPreferencesButton"));
                }
            }

            // Settings
            var displaySettings = await _featureManager.IsEnabledAsync("DisplaySettingsOnMenu");
            if (displaySettings)
            {
                menuItems.Add(Tuple.Create(AppResources.MenuSettings, "\uF013", MenuPageTypes.Settings, "SettingsButton"));
            }

            // Privacy And Security
            var displayPrivacyAndSecurity = await _featureManager.IsEnabledAsync("DisplayPrivacyAndLegalOnMenu");
            if (displayPrivacyAndSecurity)
            {
                menuItems.Add(Tuple.Create(AppResources.MenuPrivacyAndSecurity, "\uF023", MenuPageTypes.PrivacyAndSecurity, "PrivacyAndSecurityButton"));
                menuItems.Add(Tuple.Create(AppResources.MenuTermsAndConditions, "\uF069", MenuPageTypes.TermsAndConditions, "TermsAndConditionsButton"));
                menuItems.Add(Tuple.Create(AppResources.MenuCaliforniaPrivacy, "\uF15C", MenuPageTypes.CaliforniaPolicy, "CaliforniaPolicyButton"));
            }

            // Privacy And Legal
            var displayPrivacyAndLegal = await _featureManager.IsEnabledAsync("DisplayPrivacyAndLegalOnMenuV2");
            if (displayPrivacyAndLegal)
            {
                menuItems.Add(Tuple.Create(AppResources.MenuPrivacyLegal, "\uF023", MenuPageTypes.PrivacyLegal, "MISSING"));
            }

            // Logout page (brands other than Encompass or 360)
            if (!(App.IsBrandEncompass || App.IsBrandJALTARIX360))
            {
                var displayLogout = await _featureManager.IsEnabledAsync("DisplayLogoutOnMenu");
                if (displayLogout)
                {
                    menuItems.Add(Tuple.Create(AppResources.MenuOptionLogout, "\uF08B", MenuPageTypes.Logout, "LogoutButton"));
                }
            }

            // Push notifications
            bool displayPushNotifications = await _featureManager.IsEnabledAsync("EnablePushNotifications");

            if (displayPushNotifications)
            {
                menuItems.Add(Tuple.Create(AppResources.SettingsNotifications, "\uF0F3", MenuPageTypes.Notifications, "CHANNEL ID"));
            }

            // A new list instance is assigned so RaiseAndSetIfChanged sees a changed reference and
            // the bound view redraws; clearing or refilling the old list in place would not raise
            // a change notification.
            MenuItems = new List<Tuple<string, string, MenuPageTypes, string>>(menuItems);
        }

        /// <summary>
        /// Determines the target action when an ENROLLAUTOPAY menu button is selected
        /// </summary>
        /// <param name="page">The target page within the autopay content</param>
        /// <returns>Task</returns>
        private async Task ExecuteEnrollAutoPayAsync(SelfServiceBridgePage page)
        {
            try
            {
                var callbackURI = _endpoints.ContactPreferencesCssCallbackURI;
                var destinationURL = string.Empty;

                // Any page not listed leaves the destination as an empty string, and the request
                // is still sent with it.
                switch (page)
                {
                    case SelfServiceBridgePage.EnrollAutoPay:
                        destinationURL = _endpoints.EnrollAutoPayUrl;
                        break;
                    case SelfServiceBridgePage.RemoveAutoPay:
                        destinationURL = _endpoints.RemoveAutoPayUrl;
                        break;
                    case SelfServiceBridgePage.UpdateAutoPay:
                        destinationURL = _endpoints.UpdateAutoPayUrl;
                        break;
                    case SelfServiceBridgePage.ContactPreferences:
                        destinationURL = _endpoints.ContactPreferenceUrl;
                        break;
                }

                var bridgeRequest = new SelfServiceBridgeUrlRequestModel
                {
                    SourceAppName = AppSettings.AppName.ToString(),
                    CallbackUrl = callbackURI,
                    DestinationUrl = destinationURL,
                    DestinationPage = page
                };

                var user = await _state.Session.GetAsync<AuthenticatedUserModel>("User");

                var response = await _bridgeService.GetSelfServiceBridgeUrlAsync(user, bridgeRequest);

                // The returned link contains "sso-redirectToken=", which is rewritten to
                // "sso-redirect?Token=" before use. For example, ".../sso-redirectToken=abc"
                // becomes ".../sso-redirect?Token=abc".
                var bridgeUrl = response?.Value?.Replace("sso-redirectToken=", "sso-redirect?Token=");

                if (!string.IsNullOrEmpty(bridgeUrl))
                {
                    // The callback URI used here is the same one sent in the bridge request, so
                    // the authenticator session ends when the self-service site redirects back to
                    // it.
                    await Microsoft.Maui.Authentication.WebAuthenticator.AuthenticateAsync(
                        new Uri(bridgeUrl),
                        new Uri(callbackURI));

                    return;
                }

                // Reached when the bridge returned no URL or an empty one; exceptions from the
                // calls above take the catch path and show the same popup.
                DisplayErrorAutoPay();
            }
            catch
            {
                DisplayErrorAutoPay();
            }
            finally
            {
                // Clears the busy flag that the popup's accept action set, whether the call
                // succeeded or failed.
                IsBusy = false;
            }
        }

        private void DisplayErrorAutoPay()
        {
            // The popup is marshalled to the main thread because this can run after awaits that
            // may resume off the UI thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await _popUpHelper.ShowPopup(new PopUpConfigModel
                {
                    Title = AppResources.AutoPayPathNotFoundTitle,
                    Description = AppResources.AutoPayPathNotFoundDescription,
                    DescriptionTextType = Microsoft.Maui.TextType.Text,
                    ButtonMode = Constants.PopUpButtonMode.OneButton,
                    AcceptAction = HidePopup,
                    AcceptButtonTitle = AppResources.PageContentWordOK,
                    AllowBackgroundTapToClose = true,
                });
            });
        }

        private async Task ShowAutoPayPopup(SelfServiceBridgePage bridgePage)
        {
            LoggingService.LogEvent(LogEventNames.More_AutoPay);
            
            await _popUpHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.AutoPay,
                Description = string.Format(SyleVel.LorsaRio.MobileApps.Core.Resources.AppResources.AutoPayBody, AppSettings.BrandName),
                DescriptionTextType = Microsoft.Maui.TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptButtonTitle = AppResources.OkButtonText,
                AcceptAction = () =>
                {
                    IsBusy = true;
                    // Not awaited, so the popup is hidden right away while the bridge call
                    // continues; errors are handled inside that method and IsBusy is reset in its
                    // finally block.
                    ExecuteEnrollAutoPayAsync(bridgePage);
                    HidePopup();
                },
                AllowBackgroundTapToClose = true
            });
        }

        /// <summary>
        /// Opens the page that belongs to the tapped menu item
        /// </summary>
        /// <param name="menuPage">The tapped menu page</param>
        /// <returns>A task that represents the navigation.</returns>
        private async Task LoadMenuItemPage(MenuPageTypes menuPage)
        {
            try
            {
                switch (menuPage)
                {
                    case MenuPageTypes.RoadsideAssist:
                        // Branch behavior based on feature flag
                        var displayRSA_Day2 = await _featureManager.IsEnabledAsync("RoadsideDay2");

                        // With RoadsideDay2 off, the menu always opens the existing request
                        // screen; with it on, a new safe-location flow starts only when no
                        // roadside service is already in progress.
                        if (displayRSA_Day2)
                        {
                            // Start / Resume RSA service in progress
                            var isRoadsideServiceInProgress = await IsRoadSideServiceInProgressAsync();
                            if (!isRoadsideServiceInProgress)
                            {
                                // Run new safe location roadside assist flow
                                await _navigationService.PushViewModel<RoadSideSafeLocationPageViewModel>();
                            }
                            else
                            {
                                // Roadside assist request in progress
                                await _navigationService.PushViewModel<RoadSideViewModel>();
                            }
                        }
                        else
                        {
                            // Roadside assist request in progress
                            await _navigationService.PushViewModel<RoadSideViewModel>();
                        }

                        break;
                    case MenuPageTypes.PrivacyAndSecurity:
                        // Open url in browser
                        await _essentials.OpenBrowser(new Uri(AppSettings.PrivacyAndSecurityUrl));
                        break;
                    case MenuPageTypes.TermsAndConditions:
                        // Open url in browser
                        await _essentials.OpenBrowser(new Uri(AppSettings.TermsAndConditionsUrl));
                        break;
                    case MenuPageTypes.CaliforniaPolicy:
                        // Open url in browser
                        await _essentials.OpenBrowser(new Uri(AppSettings.CaliforniaPolicyUrl));
                        break;
                    case MenuPageTypes.ChangePassword:
                        // The page resets the password of the signed-in user: it takes the user's
                        // identity on the current policy as its request.
                        var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
                        await _navigationService.PushViewModel<ChangePasswordViewModel>(new ResetPasswordRequestModel
                        {
                            PolicyNumber = Policy.PolicyNumber, PolicyType = Policy.Type, UserName = user.UserName,
                            LastName = Policy.ContactInformation.LastName, DateOfBirth = Policy.ContactInformation.DateOfBirth
                        });
                        break;
                    case MenuPageTypes.Settings:
                        await _navigationService.PushViewModel<SettingsViewModel>();
                        break;
                    case MenuPageTypes.Contact:

                        //Log Event Contact us is called.
                        LoggingService.LogEvent(LogEventNames.More_Contact_Us);

                        await _navigationService.PushViewModel<ContactUsViewModel>();
                        break;
                    case MenuPageTypes.Profile:

                        //Log Event User Profile is called.
                        LoggingService.LogEvent(LogEventNames.More_User_Profile);

                        await _navigationService.PushViewModel<UserProfileViewModel>();
                        break;
                    case MenuPageTypes.GoPaperless:
                        // The policy's contact e-mail, which may be null, is passed to the
                        // paperless page together with this view model's name as the caller.
                        await _navigationService.PushViewModel<GoPaperlessViewModel>(new NavModel
                        {
                            Data = Policy?.ContactInformation?.EmailAddress,
                            Caller = nameof(HamburgerMenuViewModel)
                        });
                        break;
                    case MenuPageTypes.AutoPay:
                        await ShowAutoPayPopup(SelfServiceBridgePage.EnrollAutoPay);
                        break;
                    case MenuPageTypes.UpdateAutoPay:
                        await ShowAutoPayPopup(SelfServiceBridgePage.UpdateAutoPay);
                        break;
                    case MenuPageTypes.RemoveAutoPay:
                        await ShowAutoPayPopup(SelfServiceBridgePage.RemoveAutoPay);
                        break;
                    case MenuPageTypes.ContactPreferences:
                        //Log Event Contact preferences is called.
                        LoggingService.LogEvent(LogEventNames.Contact_Preferences);

                        await _navigationService.PushViewModel<ContactPreferencesViewModel>();
                        break;

                    case MenuPageTypes.Logout:

                        //Log Event Logout is called.
                        LoggingService.LogEvent(LogEventNames.More_Logout);

                        // Show confirmation
                        await _popUpHelper.ShowPopup(new PopUpConfigModel
                        {
                            Title = AppResources.ConfirmLogoutHeader,
                            Description = AppResources.ConfirmLogoutMessage,
                            DescriptionTextType = Microsoft.Maui.TextType.Text,
                            ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                            DeclineAction = HidePopup,
                            DeclineButtonTitle = AppResources.CancelButtonText,
                            AcceptButtonTitle = AppResources.LogoutButtonText,
                            AcceptAction = async () =>
                            {
                                // Steps run in order: the popup is closed, policy details are
                                // flagged for reset, the user is logged out, notifications are
                                // cleared, the saved credentials are removed from the login view,
                                // and only then does the app navigate to the login page.
                                HidePopup();

                                // Flag policy details for reset
                                App.ShouldResetPolicyDetails = true;

                                // Logout active user
                                await _serviceOrchestrator.LogoutAsync();

                                // Clear all push notifications
                                _notificationService.ClearNotifications();

                                // Clear credentials before navigation.
                                _messagingCenter.Send(string.Empty, "RemoveCredentialsFromLoginView");

                                // Navigate to login page
                                _navigationService.NavigateToLoginVM();
                            },
                            AllowBackgroundTapToClose = true
                        });

                        break;
                    case MenuPageTypes.FaqsHelp:
                        await _navigationService.PushViewModel<FaqsHelpViewModel>();
                        break;

                    case MenuPageTypes.PrivacyLegal:
                        await _navigationService.PushViewModel<PrivacyLegalViewModel>();
                        break;

                    case MenuPageTypes.AccidentChecklist:
                        await _navigationService.PushViewModel<AccidentChecklistViewModel>();
                        break;

                    case MenuPageTypes.Notifications:
                        
                        // Shows the channel ID, which may be null if Airship has no instance yet.
                        Console.WriteLine($"Channel ID: {Airship.Instance?.ChannelId}");

                        await _popUpHelper.ShowPopup(new PopUpConfigModel
                        {
                            Title = "Your Channel ID",
                            Description = Airship.Instance?.ChannelId,
                            DescriptionTextType = Microsoft.Maui.TextType.Text,
                            ButtonMode = Constants.PopUpButtonMode.OneButton,
                            DeclineAction = HidePopup,
                            AcceptButtonTitle = AppResources.OkButtonText,
                            AcceptAction = async () =>
                            {
                                HidePopup();
                            },
                            AllowBackgroundTapToClose = true
                        });
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion Methods

    }
}
