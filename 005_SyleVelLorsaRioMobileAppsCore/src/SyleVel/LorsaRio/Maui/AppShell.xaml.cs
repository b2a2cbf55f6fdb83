/*
 * Builds and maintains the app's bottom tab strip and adjusts Shell navigation around it. The
 * constructor registers the pushable page routes, resolves the navigation service and subscribes
 * to UpdateTabBarMessage, whose text selects one of three jobs: building the tabs, swapping the
 * payments tab after a feature check, or restyling the tabs and then moving to the settings page.
 * Each tab is a ShellContent made by GetTabDefinition, whose icon uses the lazily found
 * FontFamilyObj and the color cached in _tabTextColor, so that color is refreshed before tabs are
 * rebuilt. The navigation overrides pop to root when leaving for an unrelated absolute route, step
 * back from a NotificationsView reached from elsewhere, keep the navigation service's current page
 * in step with the shell, and extend the session on iOS.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core;
using static SyleVel.LorsaRio.MobileApps.Core.Constants;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Settings;
using SyleVel.LorsaRio.MobileApps.Core.Views.AccidentChecklist;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.ForgotPassword;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.NewPassword;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Registration;
using SyleVel.LorsaRio.MobileApps.Core.Views.ChangePassword;
using SyleVel.LorsaRio.MobileApps.Core.Views.Claims;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContactPreferences;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContactUs;
using SyleVel.LorsaRio.MobileApps.Core.Views.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.Views.ESign;
using SyleVel.LorsaRio.MobileApps.Core.Views.Faqs;
using SyleVel.LorsaRio.MobileApps.Core.Views.GoPaperless;
using SyleVel.LorsaRio.MobileApps.Core.Views.IDCard;
using SyleVel.LorsaRio.MobileApps.Core.Views.Notifications;
using SyleVel.LorsaRio.MobileApps.Core.Views.Payments;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.AdditionalProducts;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.CancelledPolicy;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Discounts;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Documents;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Edit;
using SyleVel.LorsaRio.MobileApps.Core.Views.PrivacyLegal;
using SyleVel.LorsaRio.MobileApps.Core.Views.Profile;
using SyleVel.LorsaRio.MobileApps.Core.Views.Properties;
using SyleVel.LorsaRio.MobileApps.Core.Views.Reinstatement;
using SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;
using SyleVel.LorsaRio.MobileApps.Core.Views.Security;
using SyleVel.LorsaRio.MobileApps.Core.Views.Settings;
using SyleVel.LorsaRio.MobileApps.Core.Views.StoreLocator;
using SyleVel.LorsaRio.MobileApps.Core.Views.Vehicles;
using Platform = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Application;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication;

namespace SyleVel.LorsaRio.Maui
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// Cached result of the "EnableAutomaticPayments" feature check. SetupTabStrip and
        /// UpdateTabsForFeatureChanges write it. UpdateTabStripStyle only reads it and never
        /// queries the feature, so a restyle before either writer has run builds PaymentsView.
        /// </summary>
        private bool enableAutomaticPayments = false;
        /// <summary>
        /// Color given to every tab icon built from now on. It is read from the "SelectedTextColor"
        /// app resource at the start of setup and restyle, and keeps its earlier value when that
        /// resource is absent.
        /// </summary>
        private Color _tabTextColor;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Backing cache for FontFamilyObj. Once a value is found it is kept for the life of this
        /// shell and not looked up again.
        /// </summary>
        private object _fontFamilyObj;
        /// <summary>
        /// Static, so it is shared by every shell instance and set from outside this class.
        /// OnBackButtonPressed reads it to decide whether the hardware back button pops a view
        /// model.
        /// </summary>
        public static bool AllowBackButtonFunctionality { get; set; }

        public AppShell()
        {
            InitializeComponent();
            RegisterRoutes();

            // GetService returns null when no INavigationService is registered; OnNavigated checks
            // for that before using the field.
            _navigationService = App.Services.GetService<INavigationService>();


            // Register throws if this recipient already has a handler for the message type, so the
            // check keeps a second registration for the same instance from failing. The messenger
            // holds the shell weakly.
            if (!WeakReferenceMessenger.Default.IsRegistered<UpdateTabBarMessage>(this))
            {
                WeakReferenceMessenger.Default.Register<UpdateTabBarMessage>(this, (r, m) =>
                {
                    // The handler runs on the sender's thread; InvokeCommandFromMessage moves each
                    // job onto the main thread itself.
                    InvokeCommandFromMessage(m.Value);
                });
            }
        }

        /// <summary>
        /// Dispatches on the exact message text, and any other text is ignored. Each job is queued
        /// with BeginInvokeOnMainThread, so the sender returns before the tab work has run or
        /// finished.
        /// </summary>
        private void InvokeCommandFromMessage(string MessageText)
        {
            switch (MessageText)
            {
                case ("TabStripInitialSetup"):
                    MainThread.BeginInvokeOnMainThread(async () => await SetupTabStrip());
                    break;
                case ("TabStripFeatureChange"):
                    MainThread.BeginInvokeOnMainThread(async () => await UpdateTabsForFeatureChanges());
                    break;
                case ("TabStripStyleChange"):
                    MainThread.BeginInvokeOnMainThread(async () => 
                    { 
                        // Restyling comes first, so the tabs carry the current color and brand
                        // titles before the menu-tab lookup below inspects their titles.
                        UpdateTabStripStyle();

                        if (App.isiOS)
                        {
                            // iOS pushes the menu and settings view models one after the other.
                            // Other platforms jump with one absolute route that carries an empty
                            // NavModel, when the menu tab exists.
                            await _navigationService.PushViewModel<HamburgerMenuViewModel>(false, false, false);
                            await _navigationService.PushViewModel<SettingsViewModel>(false, false, false);
                        }
                        else if (TabStripBottom.Items.Any(item => item.Title == "Menu" || item.Title == "More"))
                        {
                            // Passed as Shell navigation parameters; the "NavData" key carries an
                            // empty NavModel to the receiving page.
                            var appShellNav = new Dictionary<string, object>
                            {
                                { "NavData", new NavModel() }
                            };
                            // The leading "//" makes this an absolute route: it switches to the
                            // HamburgerMenuView tab and pushes SettingsView on it, with animation
                            // off.
                            await Current.GoToAsync("//HamburgerMenuView/SettingsView", false, appShellNav);

                        }
                        // Sent after either route, and also when no route was taken (off iOS with
                        // no Menu or More tab), so view models show their back button in every
                        // case.
                        WeakReferenceMessenger.Default.Send(new BaseViewModelMessage("ShowBackButton") { ShowBackButton = true });
                    });
                    break;
            }
        }

        /// <summary>
        /// Maps each page's class name to its type in the global Shell route table, so that
        /// GoToAsync(nameof(Page)) can push it by a relative name. Navigating to a relative route
        /// that is not registered fails. Tab root pages get their routes from GetTabDefinition
        /// instead.
        /// </summary>
        private static void RegisterRoutes()
        {
            Routing.RegisterRoute(nameof(ARSWebPageView), typeof(ARSWebPageView));
            Routing.RegisterRoute(nameof(AccidentChecklistView), typeof(AccidentChecklistView));
            Routing.RegisterRoute(nameof(AddPaymentMethodView), typeof(AddPaymentMethodView));
            Routing.RegisterRoute(nameof(AutomaticConfirmationView), typeof(AutomaticConfirmationView));
            Routing.RegisterRoute(nameof(ChangePasswordView), typeof(ChangePasswordView));
            Routing.RegisterRoute(nameof(ChoosePaymentAmountView), typeof(ChoosePaymentAmountView));
            Routing.RegisterRoute(nameof(ChoosePaymentMethodView), typeof(ChoosePaymentMethodView));
            Routing.RegisterRoute(nameof(ClaimsInformationView), typeof(ClaimsInformationView));
            Routing.RegisterRoute(nameof(ContactClaimsView), typeof(ContactClaimsView));
            Routing.RegisterRoute(nameof(ContactPreferencesView), typeof(ContactPreferencesView));
            Routing.RegisterRoute(nameof(ContactUsView), typeof(ContactUsView));
            Routing.RegisterRoute(nameof(CoverageDisclaimerView), typeof(CoverageDisclaimerView));
            Routing.RegisterRoute(nameof(DriverContactInfoView), typeof(DriverContactInfoView));
            Routing.RegisterRoute(nameof(EditPolicyView), typeof(EditPolicyView));
            Routing.RegisterRoute(nameof(FaqsQuestionsView), typeof(FaqsQuestionsView));
            Routing.RegisterRoute(nameof(ForgotPasswordView), typeof(ForgotPasswordView));
            Routing.RegisterRoute(nameof(ForgotPasswordView_UserId), typeof(ForgotPasswordView_UserId));
            Routing.RegisterRoute(nameof(GeneralAppStatusNotificationView), typeof(GeneralAppStatusNotificationView));
            Routing.RegisterRoute(nameof(GoPaperlessView), typeof(GoPaperlessView));
            Routing.RegisterRoute(nameof(IDCardView), typeof(IDCardView));
            Routing.RegisterRoute(nameof(IDCardsListView), typeof(IDCardsListView));
            Routing.RegisterRoute(nameof(LocationSearchView), typeof(LocationSearchView));
            Routing.RegisterRoute(nameof(ManageAutomaticPaymentsView), typeof(ManageAutomaticPaymentsView));
            Routing.RegisterRoute(nameof(NewPasswordView), typeof(NewPasswordView));
            Routing.RegisterRoute(nameof(NotificationsView), typeof(NotificationsView));
            Routing.RegisterRoute(nameof(OtherCoveragesView), typeof(OtherCoveragesView));
            Routing.RegisterRoute(nameof(PaymentStoreLocatorView), typeof(PaymentStoreLocatorView));
            Routing.RegisterRoute(nameof(PaymentSubmissionConfirmationView), typeof(PaymentSubmissionConfirmationView));
            Routing.RegisterRoute(nameof(PolicyCoverageView), typeof(PolicyCoverageView));
            Routing.RegisterRoute(nameof(PolicyDiscountView), typeof(PolicyDiscountView));
            Routing.RegisterRoute(nameof(PolicyDocumentListView), typeof(PolicyDocumentListView));
            Routing.RegisterRoute(nameof(PolicyDocumentView), typeof(PolicyDocumentView));
            Routing.RegisterRoute(nameof(PrivacyLegalView), typeof(PrivacyLegalView));
            Routing.RegisterRoute(nameof(PropertyListView), typeof(PropertyListView));
            Routing.RegisterRoute(nameof(PropertyCoverageView), typeof(PropertyCoverageView));
            Routing.RegisterRoute(nameof(RegisterEmailView), typeof(RegisterEmailView));
            Routing.RegisterRoute(nameof(RegistrationCredentialsView), typeof(RegistrationCredentialsView));
            Routing.RegisterRoute(nameof(RegistrationView), typeof(RegistrationView));
            Routing.RegisterRoute(nameof(RoadSideCall911View), typeof(RoadSideCall911View));
            Routing.RegisterRoute(nameof(RoadSideCancelView), typeof(RoadSideCancelView));
            Routing.RegisterRoute(nameof(RoadSideConfirmDropView), typeof(RoadSideConfirmDropView));
            Routing.RegisterRoute(nameof(RoadSideDropOffView), typeof(RoadSideDropOffView));
            Routing.RegisterRoute(nameof(RoadSideDropPNonHappyPathView), typeof(RoadSideDropPNonHappyPathView));
            Routing.RegisterRoute(nameof(RoadSideMapView), typeof(RoadSideMapView));
            Routing.RegisterRoute(nameof(RoadSideSafeLocationPageView), typeof(RoadSideSafeLocationPageView));
            Routing.RegisterRoute(nameof(RoadSideSafeLocationView), typeof(RoadSideSafeLocationView));
            Routing.RegisterRoute(nameof(RoadSideView), typeof(RoadSideView));
            Routing.RegisterRoute(nameof(ServiceTypeView), typeof(ServiceTypeView));
            Routing.RegisterRoute(nameof(SecurityView), typeof(SecurityView));
            Routing.RegisterRoute(nameof(SettingsView), typeof(SettingsView));
            Routing.RegisterRoute(nameof(StoreLocatorView), typeof(StoreLocatorView));
            Routing.RegisterRoute(nameof(SubmitPaymentView), typeof(SubmitPaymentView));
            Routing.RegisterRoute(nameof(UserIdNotRecognizedView), typeof(UserIdNotRecognizedView));
            Routing.RegisterRoute(nameof(UserProfileView), typeof(UserProfileView));
            Routing.RegisterRoute(nameof(VehiclesDetailListView), typeof(VehiclesDetailListView));
            Routing.RegisterRoute(nameof(PolicyCancelledView), typeof(PolicyCancelledView));
            Routing.RegisterRoute(nameof(RoadSideNonHappyPathView), typeof(RoadSideNonHappyPathView));
            Routing.RegisterRoute(nameof(RoadsideQuestionsView), typeof(RoadsideQuestionsView));
            Routing.RegisterRoute(nameof(RoadsideInitialQuestionsView), typeof(RoadsideInitialQuestionsView));
            Routing.RegisterRoute(nameof(RoadsideFinalQuestionsView), typeof(RoadsideFinalQuestionsView));
            Routing.RegisterRoute(nameof(FaqsHelpView), typeof(FaqsHelpView));
            Routing.RegisterRoute(nameof(NotificationDetailView), typeof(NotificationDetailView));
            Routing.RegisterRoute(nameof(AdditionalProductsDetailView), typeof(AdditionalProductsDetailView));
            Routing.RegisterRoute(nameof(ESignWebView), typeof(ESignWebView));
            Routing.RegisterRoute(nameof(ReinstatementView), typeof(ReinstatementView));
            Routing.RegisterRoute(nameof(ReinstatementNoLossView), typeof(ReinstatementNoLossView));
            Routing.RegisterRoute(nameof(PolicyDetailsView), typeof(PolicyDetailsView));
        }

        /// <summary>
        /// Only a tab titled "Payments" triggers the feature query. Its item is replaced in place,
        /// so the tab order is kept. With no such tab, the cached flag is left unchanged.
        /// </summary>
        private async Task UpdateTabsForFeatureChanges()
        {

            for (int i = 0; i < TabStripBottom.Items.Count(); i++)
            {
                if (TabStripBottom.Items[i].Title == "Payments")
                {
                    // The "!" only silences the nullable warning; the awaited result also updates
                    // the cache that later restyles read.
                    enableAutomaticPayments = await App.Services.GetService<IFeatureChecker>()!.IsEnabledAsync("EnableAutomaticPayments");
                    if (enableAutomaticPayments)
                    {
                        // Both branches use the same title and glyph, so only the page type behind
                        // the tab changes.
                        TabStripBottom.Items[i] = GetTabDefinition<AutomaticPaymentsView>("Payments", "\uf0d6");
                    }
                    else
                    {
                        TabStripBottom.Items[i] = GetTabDefinition<PaymentsView>("Payments", "\uf0d6");
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds each recognised tab in place with the current color, font and brand glyph, and
        /// leaves tabs with other titles as they were. The ifs are separate rather than else-if,
        /// but a replacement keeps its own title, so no later branch matches it again.
        /// </summary>
        private void UpdateTabStripStyle()
        {
            // When the resource is missing, the icons keep the color cached at the last setup. A
            // resource that is not a Color makes the cast throw.
            if (Microsoft.Maui.Controls.Application.Current!.Resources.TryGetValue("SelectedTextColor", out var selectedTextColor))
            {
                _tabTextColor = (Microsoft.Maui.Graphics.Color)selectedTextColor;
            }
            for (int i = 0; i < TabStripBottom.Items.Count(); i++)
            {
                if (TabStripBottom.Items[i].Title == "Home")
                {
                    if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                    {
                        TabStripBottom.Items[i] = GetTabDefinition<DashboardView>("Home", "\uf80a");
                    }
                    else
                    {
                        TabStripBottom.Items[i] = GetTabDefinition<DashboardView>("Home", "\uf015");
                    }

                }
                if (TabStripBottom.Items[i].Title == "Payments")
                {
                    // Uses the cached flag instead of querying the feature, which keeps this
                    // method synchronous.
                    if (enableAutomaticPayments)
                    {
                        TabStripBottom.Items[i] = GetTabDefinition<AutomaticPaymentsView>("Payments", "\uf0d6");
                    }
                    else
                    {
                        TabStripBottom.Items[i] = GetTabDefinition<PaymentsView>("Payments", "\uf0d6");
                    }
                }
                if (TabStripBottom.Items[i].Title == "Policies")
                {
                    // With the quick link turned off, an existing Policies tab is left with the
                    // icon and color it already had.
                    if (App.Settings.DisplayPolicyQuickLink)
                    {
                        if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                        {
                            TabStripBottom.Items[i] = GetTabDefinition<PolicyDetailsView>("Policies", "\uf15c");
                        }
                        else
                        {
                            TabStripBottom.Items[i] = GetTabDefinition<PolicyDetailsView>("Policies", "\uf0ae");
                        }
                    }
                }
                if (TabStripBottom.Items[i].Title == "Claims")
                {
                    if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                    {
                        TabStripBottom.Items[i] = GetTabDefinition<ClaimsView>("Claims", "\uf46d");
                    }
                    else
                    {
                        TabStripBottom.Items[i] = GetTabDefinition<ClaimsView>("Claims", "\uf660");
                    }

                }
                // Matches either title because the brand decides which one was used. The
                // replacement takes its title from the current brand, so a "More" tab becomes
                // "Menu" under a JALTARIX brand.
                if (TabStripBottom.Items[i].Title == "Menu" || TabStripBottom.Items[i].Title == "More")
                {
                    if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                    {
                        TabStripBottom.Items[i] = GetTabDefinition<HamburgerMenuView>("Menu", "\uf0c9");
                    }
                    else
                    {
                        TabStripBottom.Items[i] = GetTabDefinition<HamburgerMenuView>("More", "\uf0c9");
                    }
                }
            }
        }

        // Adding this method to enhance the tab bar click event to have the same feature set as BackButtonPressed
        protected override void OnNavigating(ShellNavigatingEventArgs args)
        {
            // Checks if we should reset the current path first
            //*******************************************************************************************************************
            // This part is to check in the when the user goes to a different tab (as in they are in Home tab then go to Payment Tab) it is defauting back to the First menu
            // It should only default back to the first menu if the user navigates to a different tab (for now if the tab is /..) otherwise stay at the same level and do a pop to root
            string targetPath;
            // When the target is an unrelated absolute route, the default navigation is replaced
            // by a queued pop to root followed by a fresh navigation to the same target.
            if (ShouldWeTruncateCurrentPathDuringNavigation(args, out targetPath))
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // These steps run together on the main thread. The 100 ms delay separates the
                    // pop to root from the new GoToAsync to the saved target path.
                    args.Cancel();
                    Current.Navigation.PopToRootAsync(false);
                    await Task.Delay(100);
                    Current.GoToAsync(targetPath);
                });
            }
            //**************************************************************************************************************
            base.OnNavigating(args);
        }

        /// <summary>
        /// Returns true only when the target starts with "//" and neither path is a prefix of the
        /// other. The source must not end in one of the three login-flow page names, and the parsed
        /// source URI must have more than one segment.
        /// </summary>
        private bool ShouldWeTruncateCurrentPathDuringNavigation(ShellNavigatingEventArgs args, out string targetPath)
        {
            // A null args, target or source becomes an empty string, which the guard below treats
            // as no truncation.
            targetPath = args?.Target?.Location.ToString() ?? string.Empty;
            string sourcePath = args?.Current?.Location.ToString() ?? string.Empty;

            // A relative target, with no leading "//", never truncates, so pushes within the
            // current tab keep their stack.
            if (!targetPath.StartsWith("//") || string.IsNullOrEmpty(sourcePath) || string.IsNullOrEmpty(targetPath))
            {
                return false;
            }

            // Plain string prefix test. For source "//DashboardView/PolicyDetailsView", target
            // "//DashboardView" is a prefix, so the paths are related and nothing is popped.
            // Target "//ClaimsView" is not related, so the remaining checks decide.
            bool isSameOrIsRelatedPathNavigation = sourcePath.StartsWith(targetPath) || targetPath.StartsWith(sourcePath);

            // Sources ending in RegistrationView, ForgotPasswordView or ForgotPasswordView_UserId
            // are exempt, so leaving any of those pages is never turned into a pop and retry.
            bool isAttemptingToDeepLinkToDifferentPath = sourcePath.EndsWith("RegistrationView");
            bool isDeepLinkingAttemptedOnATab = sourcePath.EndsWith("ForgotPasswordView") || sourcePath.EndsWith("ForgotPasswordView_UserId");

            var shouldPopPageState = !isSameOrIsRelatedPathNavigation && !isAttemptingToDeepLinkToDifferentPath && !isDeepLinkingAttemptedOnATab;

            if (shouldPopPageState)
            {
                // Final gate: the source must parse as a Uri with more than one segment, otherwise
                // no pop happens.
                shouldPopPageState = new Uri(sourcePath).Segments.Length - 1 > 0;
            }

            return shouldPopPageState;
        }

        protected override void OnNavigated(ShellNavigatedEventArgs args)
        {
            // The base handler runs first; this page sync then follows every completed navigation,
            // including ones the navigation service did not start.
            base.OnNavigated(args);

            if (_navigationService != null)
            {
                if (Shell.Current?.CurrentPage is not null)
                {
                    // Keeps the service's idea of the visible page in step with the shell after
                    // tab taps, back steps and absolute routes.
                    _navigationService.CurrentPage = Shell.Current.CurrentPage;
                }
            }
            HandleNavigationSpecialIssues(args);
            // For everything else
            if (App.isiOS == true)
            {
                // On iOS only, each completed navigation extends the session through SessionMgr.
                App.SessionMgr.ExtendSession();
            }

        }

        private static void HandleNavigationSpecialIssues(ShellNavigatedEventArgs? args)
        {
            // This is a special case for push notifications where some pages are considered a "Master Page", this section is to
            // prevent the user from navigating back to those master pages and skip the login.
            string previousPath = args?.Previous?.Location.ToString() ?? string.Empty;
            // Example: previous "//DashboardView" and current
            // "//HamburgerMenuView/NotificationsView" fails the prefix test and ends with
            // "/NotificationsView", so a ".." step back is queued. With an empty previous path,
            // every current path starts with it, so nothing is queued.
            string currentPath = args?.Current?.Location.ToString() ?? string.Empty;
            if (!currentPath.StartsWith(previousPath) && currentPath.EndsWith($"/{nameof(NotificationsView)}"))
            {
                MainThread.BeginInvokeOnMainThread(() => { Shell.Current.GoToAsync("..", false); });
            }

        }

        /// <summary>
        /// Returns true on both branches, telling the platform the press was handled, so the
        /// default back behavior never runs. A view model is popped only when
        /// AllowBackButtonFunctionality is set.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (AllowBackButtonFunctionality)
            {
                _navigationService.PopViewModel();
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Picks the Light or Regular resource key by brand and searches only the first merged
        /// dictionary. If the key is absent, TryGetValue leaves the cache null, so the lookup is
        /// tried again on the next read. GetTabIcon casts the value to OnPlatform&lt;string&gt;, so
        /// the resource must be of that type.
        /// </summary>
        public object FontFamilyObj
        {
            get
            {
                if (_fontFamilyObj == null)
                {
                    string FontAwesomeFamily = (App.IsBrandJALTARIX || App.IsBrandJALTARIX360) ? "FontAwesome5ProLight" : "FontAwesome5ProRegular";
                    Microsoft.Maui.Controls.Application.Current!.Resources.MergedDictionaries.First().TryGetValue(FontAwesomeFamily, out _fontFamilyObj);
                }
                return _fontFamilyObj;
            }
        }


        /// <summary>
        /// Clears the strip and rebuilds it in a fixed order: Home, Payments, an optional Policies
        /// tab, Claims, and an optional Menu or More tab. The strip is cleared before the feature
        /// checks are awaited, so it holds only Home until the first check returns.
        /// </summary>
        async Task SetupTabStrip()
        {

            // The same IFeatureChecker answers both feature queries below.
            var featureManager = App.Services.GetService<IFeatureChecker>();
            if (Microsoft.Maui.Controls.Application.Current!.Resources.TryGetValue("SelectedTextColor", out var selectedTextColor))
            {
                _tabTextColor = (Microsoft.Maui.Graphics.Color)selectedTextColor;
            }

            TabStripBottom!.Items.Clear();
            if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
            {
                TabStripBottom.Items.Add(GetTabDefinition<DashboardView>("Home", "\uf80a"));
            }
            else
            {
                TabStripBottom.Items.Add(GetTabDefinition<DashboardView>("Home", "\uf015"));
            }

            // Stored in the field so that later restyles rebuild the same payments page type
            // without querying again.
            enableAutomaticPayments = await featureManager.IsEnabledAsync("EnableAutomaticPayments");
            if (enableAutomaticPayments)
            {
                TabStripBottom.Items.Add(GetTabDefinition<AutomaticPaymentsView>("Payments", "\uf0d6"));
            }
            else
            {
                TabStripBottom.Items.Add(GetTabDefinition<PaymentsView>("Payments", "\uf0d6"));
            }

            // The Policies tab exists only when DisplayPolicyQuickLink is on, so the Claims tab
            // lands third or fourth.
            if (App.Settings.DisplayPolicyQuickLink)
            {
                if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                {
                    TabStripBottom.Items.Add(GetTabDefinition<PolicyDetailsView>("Policies", "\uf15c"));
                }
                else
                {
                    TabStripBottom.Items.Add(GetTabDefinition<PolicyDetailsView>("Policies", "\uf0ae"));
                }
            }
            if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
            {
                TabStripBottom.Items.Add(GetTabDefinition<ClaimsView>("Claims", "\uf46d"));
            }
            else
            {
                TabStripBottom.Items.Add(GetTabDefinition<ClaimsView>("Claims", "\uf660"));
            }

            // Without this feature, no menu tab is added; the style-change path then routes to the
            // menu page by name on iOS only.
            var useHamburgerMenu = await featureManager.IsEnabledAsync("UseHamburgerMenu");
            if (useHamburgerMenu)
            {
                if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                {
                    TabStripBottom.Items.Add(GetTabDefinition<HamburgerMenuView>("Menu", "\uf0c9"));
                }
                else
                {
                    TabStripBottom.Items.Add(GetTabDefinition<HamburgerMenuView>("More", "\uf0c9"));
                }
            }
        }

        /// <summary>
        /// The route is the type's simple name, for example DashboardView gives "DashboardView".
        /// That name is the first segment of absolute routes such as
        /// "//HamburgerMenuView/SettingsView" and of the paths compared in OnNavigating.
        /// DataTemplate(type) builds the page only when the tab is first shown.
        /// </summary>
        private ShellContent GetTabDefinition<T>(string title, string glyphIcon) where T : new()
        {
            var type = typeof(T);
            var fontImageSource = GetTabIcon(FontFamilyObj, glyphIcon);
            var tabDefinition = new ShellContent()
            {
                Title = title,
                ContentTemplate = new DataTemplate(type),
                Route = type.Name,
                Icon = fontImageSource
            };
            return tabDefinition;
        }
        /// <summary>
        /// The OnPlatform cast resolves the current platform's font family string. The color is
        /// read at call time, so icons built earlier keep their old color until their tab is
        /// rebuilt. The size is fixed at 25.
        /// </summary>
        private FontImageSource GetTabIcon(object fontFamily, string glyphIcon)
        {
            return new FontImageSource()
            {
                FontFamily = (string)(OnPlatform<string>)fontFamily!,
                Glyph = glyphIcon,
                Color = _tabTextColor,
                Size = 25
            };
        }
    }
}
