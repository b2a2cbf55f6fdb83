/*
 * Drives the claims landing page, deciding which claim options appear and opening the online
 * claims portal. Init shows the loading state, runs the base init, then InitializeClaimsAsync
 * checks the "EnableFNOL" flag, fetches portal details for the signed-in user's policy and brand
 * theme, and sets the reactive flags the page binds to. The portal URL, token and application name
 * kept in fields are later posted as a form by GetClaimSiteUrlAsync, so the website and
 * information commands depend on initialization having succeeded first. The phone command logs the
 * tap and falls back to a clipboard popup when dialing fails, and portal-link errors are logged
 * and shown as a generic popup.
 */
using System.Windows.Input;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Claims.Portal;
using System.Net.Http;
using System.Collections.Generic;
using System.Reactive;
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.Maui;
using ReactiveUI.Fody.Helpers;
using LogEventNames = SyleVel.LorsaRio.MobileApps.Core.Helpers.LogEventNames;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims
{
    public class ClaimsViewModel : PolicyBaseViewModel
    {
        #region Fields

        /// <summary>
        /// Portal details copied from a successful GetDetailsAsync response and reused by
        /// GetClaimSiteUrlAsync on every website or information tap; they stay unset until such a
        /// response arrives.
        /// </summary>
        private string _claimsUrl;
        private string _claimsToken;
        private string _claimsApplicationName;
        /// <summary>
        /// Built in the constructor with ReactiveCommand.CreateFromTask; it logs the back tap and
        /// pops this page.
        /// </summary>
        public ReactiveCommand<Unit, Unit> OnBackButtonCommand;
        public readonly IEssentialsWrapper _essentialsService;

        private ICommand _completeCallCommand;
        private ICommand _storeLocatorCommand;
        private ICommand _placeCallCommand;
        private ICommand _websiteLinkCommand;
        private ICommand _contactClaimsCommand;
        private ICommand _claimsInformationCommand;

        /// <summary>
        /// Backing field for ClaimsSiteUrl, overwritten on each website-link tap with the freshly
        /// resolved portal address.
        /// </summary>
        private Uri _claimsSiteUrl;

        protected readonly IClaimsPortalService _claimsPortalService;

        #endregion

        #region Properties

        /// <summary>
        /// Set false when the FNOL flag is off, and set from whether the portal URL is non-empty
        /// only when the details call succeeds and EnableClaims is on; other paths leave its
        /// previous value. It gates the website-link command.
        /// </summary>
        [Reactive]
        public bool HasClaimsUrl { get; set; }

        /// <summary>
        /// Set true only in the FNOL-off path of InitializeClaimsAsync and never reset here, so it
        /// stays true after a later retry.
        /// </summary>
        [Reactive]
        public bool DisplayDefaultClaimsBox { get; set; }

        /// <summary>
        /// Mirrors the "EnableClaims" feature flag, which is read only after a successful portal
        /// details call.
        /// </summary>
        [Reactive]
        public bool EnableClaims { get; set; }
        [Reactive]
        public bool ShowWhatToExpect { get; set; }

        #endregion

        #region Commands

        /// <summary>
        /// Gets the claims page icon.
        /// </summary>
        public ImageSource ClaimsPageIcon => App.IsBrandBelmeTo ? ImageSource.FromFile("icon_claims_page.png") : null;

        /// <summary>
        /// Command to complete call and log the event
        /// </summary>
        public ICommand OnCompleteCallCommand => _completeCallCommand ?? (_completeCallCommand = new Command(ExecuteCompleteCallCommand));

        /// <summary>
        /// Command to complete store locator and log the event
        /// </summary>
        public ICommand OnStoreLocatorCommand => _storeLocatorCommand ?? (_storeLocatorCommand = new Command(ExecuteStoreLocatorCommand));

        /// <summary>
        /// Command to place the call and log the event
        /// </summary>
        public ICommand OnPlaceCallCommand => _placeCallCommand ?? (_placeCallCommand = new Command(ExecutePlaceCallCommand));

        /// <summary>
        /// Website link command and log the event
        /// </summary>
        public ICommand OnWebsiteLinkCommand => _websiteLinkCommand ?? (_websiteLinkCommand = new Command(ExecuteCWebsiteLinkCommand));

        /// <summary>
        /// The contact claims command.
        /// </summary>
        /// <value>The contact claims command.</value>
        public ICommand ContactClaimsCommand
            => _contactClaimsCommand ?? (_contactClaimsCommand = new Command(async () => await NavigateToContactClaimsPage()));

        /// <summary>
        /// Resolves the portal URL and opens the "what to expect" page with it, without checking
        /// HasClaimsUrl first.
        /// </summary>
        public ICommand ClaimsInformationCommand
            => _claimsInformationCommand ?? (_claimsInformationCommand = new Command(async () => await ExecuteClaimsInformationCommand()));

        /// <summary>
        /// The claims portal site URL, obtained after a successful POST
        /// request to the claims portal base URL.
        /// </summary>
        public Uri ClaimsSiteUrl
        {
            // The equality check skips PropertyChanged when the same Uri is assigned again.
            get => _claimsSiteUrl;
            private set
            {
                if (_claimsSiteUrl == value) return;
                _claimsSiteUrl = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Reruns initialization and then forces the None state. InitializeClaimsAsync catches its
        /// own exceptions, so the page leaves the loading or error state even when the retry fails.
        /// </summary>
        public Command PageRetryCommand { get; }

        #endregion

        #region Constructors

        public ClaimsViewModel(
            ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p,
            INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
            : base(l, essentials, p, n, m, c, idc)
        {
            Title = AppSettings.ClaimsTitle;
            // The portal service is resolved through the base class Service<T> lookup rather than
            // being passed to the constructor.
            _claimsPortalService = Service<IClaimsPortalService>();
            _essentialsService = essentials;

            PageRetryCommand = new Command(async () =>
            {
                await InitializeClaimsAsync();
                PageState = LayoutState.None;
            });

            // CreateFromTask runs ExecuteBackButtonCommandAsync asynchronously.
            OnBackButtonCommand = ReactiveCommand.CreateFromTask(ExecuteBackButtonCommandAsync);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Initializes the page.
        /// </summary>
        /// <returns>The asynchronous task.</returns>
        /// <param name="initData">The initialization data.</param>
        public override async Task Init(NavModel initData)
        {
            try
            {
                // Set before the base init and the portal call, so the loading layout covers both
                // network steps.
                PageState = LayoutState.Loading;

                await base.Init(initData);
                await InitializeClaimsAsync();
            }
            catch (Exception)
            {
                // Display something went wrong message

                PageState = LayoutState.Error;
            }
            finally
            {
                // Runs after the catch as well, but keeps an Error state visible;
                // InitializeClaimsAsync swallows its own errors in any case.
                if (PageState != LayoutState.Error)
                {
                    PageState = LayoutState.None;
                }
            }
        }

        #endregion

        #region "Private Methods"
        /// <summary>
        /// GetClaimSiteUrlAsync returns null after showing its own error popup; the information
        /// page is still pushed with that null value.
        /// </summary>
        private async Task ExecuteClaimsInformationCommand()
        {
            LoggingService.LogEvent(LogEventNames.Claims_Home_Expect);
            var webSite = await GetClaimSiteUrlAsync();
            await _navigationService.PushViewModel<ClaimsInformationViewModel>(webSite);
        }

        /// <summary>
        /// Initializes the claims landing page
        /// </summary>
        private async Task InitializeClaimsAsync()
        {
            // Every exception is caught and only logged, so the page state is left to the caller
            // (Init's finally or the retry command).
            try
            {
                // What to expect is hidden only for the JALTARIX360 brand on an "HO" product;
                // every other combination shows it.
                ShowWhatToExpect = !App.IsBrandJALTARIX360 || Policy.Product != "HO";
                
                // With FNOL disabled, the page shows the default claims box, hides the portal link
                // and makes no portal request.
                if (!await _featureManager.IsEnabledAsync("EnableFNOL"))
                {
                    PageState = LayoutState.None;
                    DisplayDefaultClaimsBox = true;
                    HasClaimsUrl = false;
                    return;
                }

                var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

                // Jaltarix is the fallback theme for any brand not listed in the switch.
                var themeOption = ThemeOptions.JALTARIX;
                // Example: a BelmeTo build requests the BelmeTo theme, while JALTARIX360 maps to
                // Custom360 rather than a theme of its own name.
                switch (AppSettings.Brand)
                {
                    case ApplicationBrand.Encompass:
                        themeOption = ThemeOptions.Encompass;
                        break;
                    case ApplicationBrand.BelmeTo:
                        themeOption = ThemeOptions.BelmeTo;
                        break;
                    case ApplicationBrand.JALTARIX:
                        themeOption = ThemeOptions.JALTARIX;
                        break;
                    case ApplicationBrand.JALTARIX360:
                        themeOption = ThemeOptions.Custom360;
                        break;
                }

                // The portal details are requested for the user's policy number under the
                // "claims-center" application key in the chosen theme.
                var response =
                    await _claimsPortalService.GetDetailsAsync(user.PolicyNumber, "claims-center", themeOption);

                if (response.Successful)
                {
                    _claimsUrl = response.Value.Url;
                    _claimsToken = response.Value.Token;
                    _claimsApplicationName = response.Value.Name;

                    var enableClaims = await _featureManager.IsEnabledAsync("EnableClaims");
                    EnableClaims = enableClaims;
                    if (EnableClaims)
                    {
                        // An empty or null URL from the portal leaves the website link disabled
                        // even though the call succeeded.
                        HasClaimsUrl = !string.IsNullOrEmpty(_claimsUrl);

                    }
                }
                else
                {
                    // On an unsuccessful response the failure is only logged; the URL, token and
                    // flags keep their earlier values.
                    LoggingService.LogException(new Exception("_claimsPortalService.GetDetailsAsync was unsuccessful."));
                }
                
                PageState = LayoutState.None;
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
        }

        /// <summary>
        /// Executes the call place command.
        /// </summary>
        private async void ExecutePlaceCallCommand()
        {
            // The call tap is logged before dialing, whether or not the dial succeeds.
            ExecuteCompleteCallCommand();
            try
            {
                // When PlacePhoneCall returns false, a two-button popup offers to copy the number.
                // Accepting copies it to the clipboard and then shows a one-button confirmation.
                if (!_essentialsService.PlacePhoneCall(AppSettings.ClaimsServicePhone))
                {
                    await _popupHelper.ShowPopup(new PopUpConfigModel
                    {
                        Title = AppResources.PageContentWordsNumberSentToClipboard,
                        Description = AppResources.PageContentWordsCannotDialPhone,
                        DescriptionTextType = TextType.Text,
                        ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                        DeclineAction = () => _popupHelper.HidePopup(),
                        DeclineButtonTitle = AppResources.CancelButtonText,
                        AcceptButtonTitle = AppResources.PageContentWordCall,
                        AcceptAction = async () =>
                        {
                            // The first popup is hidden before the clipboard write and the
                            // confirmation popup, so the two never stack.
                            _popupHelper.HidePopup();
                            await _essentialsService.SendToClipboard(AppSettings.ClaimsServicePhone);
                            await _popupHelper.ShowPopup(new PopUpConfigModel
                            {
                                Title = AppResources.PageContentWordsNumberSentToClipboard,
                                Description = AppResources.PageContentWordsCannotDialPhone,
                                DescriptionTextType = TextType.Text,
                                ButtonMode = Constants.PopUpButtonMode.OneButton,
                                AcceptAction = () => _popupHelper.HidePopup(),
                                AcceptButtonTitle = AppResources.PageContentWordClose,
                                AllowBackgroundTapToClose = true
                            });
                        },
                        AllowBackgroundTapToClose = true
                    });
                }
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
        }
        
        /// <summary>
        /// Executes the website link command.
        /// </summary>
        private async void ExecuteCWebsiteLinkCommand()
        {
            // Without a portal URL from initialization the tap does nothing and logs nothing.
            if (!HasClaimsUrl)
            {
                return;
            }

            // Each tap posts to the portal again for a fresh address. A null result means an error
            // popup has already been shown.
            ClaimsSiteUrl = await GetClaimSiteUrlAsync();
            if (ClaimsSiteUrl == null)
            {
                return;
            }

            LoggingService.LogEvent(LogEventNames.Claims_Home_Report_Online);
            await _essentials.OpenBrowser(ClaimsSiteUrl);
        }

        /// <summary>
        /// Gets the claim site url async.
        /// </summary>
        /// <returns>The claim site url async.</returns>
        private async Task<Uri> GetClaimSiteUrlAsync()
        {
            try
            {
                // Token and ApplicationName are sent as an application/x-www-form-urlencoded body.
                var formContent = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "Token", _claimsToken },
                    { "ApplicationName", _claimsApplicationName }
                });

                // A new HttpClient is created on each call.
                var client = new HttpClient();
                var response = await client.PostAsync(_claimsUrl, formContent);

                // Only 200 OK counts as success. With the default handler following redirects,
                // RequestMessage is the last request sent, so its URI is the page the portal
                // redirected to, not the posted URL.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return response.RequestMessage.RequestUri;
                }

                // Any other status is reported with the brand and status code, for example "...The
                // status code was NotFound".
                var errorMessage = $"Invalid HTTP status code returned by claims in {AppSettings.Brand}.  The status code was {response.StatusCode}";
                await ReportUnhandledError(new Exception(errorMessage), true);
            }
            catch (Exception ex)
            {
                await ReportUnhandledError(ex, true);
            }

            // Reached on a non-OK status or on any exception, after the error has been logged and
            // shown.
            return null;
        }

        /// <summary>
        /// Reports unhandled error.
        /// </summary>
        /// <returns>The unhandled error.</returns>
        /// <param name="ex">Ex.</param>
        /// <param name="giveUserPopup">If set to <c>true</c> give user popup.</param>
        private async Task ReportUnhandledError(Exception ex, bool giveUserPopup = true)
        {
            // The exception is logged first, and then a generic one-button "OK" popup is shown
            // whatever value is passed for giveUserPopup.
            LoggingService.LogException(ex);

            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.UnexpectedErrorOccured,
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = () => _popupHelper.HidePopup(),
                AcceptButtonTitle = "OK",
                AllowBackgroundTapToClose = true
            });
        }

        #endregion
        

        #region Commands Methods
        
        /// <summary>
        /// Executes the back button command async.
        /// </summary>
        /// <returns>The back button command async.</returns>
        private async Task ExecuteBackButtonCommandAsync()
        {
            LoggingService.LogEvent(LogEventNames.Claims_Home_Click);
            await _navigationService.PopViewModel();
        }

        /// <summary>
        /// Executes the store locator command.
        /// </summary>
        private void ExecuteStoreLocatorCommand()
        {
            // Only logs the tap; this command performs no navigation or lookup.
            LoggingService.LogEvent(LogEventNames.Claims_Store_Locator);
        }

        /// <summary>
        /// Executes the complete call command.
        /// </summary>
        private void ExecuteCompleteCallCommand()
        {
            LoggingService.LogEvent(LogEventNames.Claims_Call_Click);
        }
        
        #endregion

        #region Navigation

        /// <summary>
        /// Logs the tap, then pushes the contact page with no init data.
        /// </summary>
        private async Task NavigateToContactClaimsPage()
        {
            LoggingService.LogEvent(LogEventNames.Claims_Home_Contact_Claims);
            await _navigationService.PushViewModel<ContactClaimsViewModel>();
        }

        #endregion
    }
}
