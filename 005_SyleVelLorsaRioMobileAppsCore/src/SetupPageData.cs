/*
 * Registers the app's fonts, a handful of shared services, and the page and view-model types with
 * the MAUI host builder, through three extension methods on MauiAppBuilder. Each method adds only
 * to the builder's font collection or its service collection and returns the same builder, so
 * startup code can chain the calls. Nothing is created here; the dependency-injection container
 * builds each object later, when navigation or constructor injection first asks for it. Lifetimes
 * differ by type. The shell, start page, login pair, hamburger menu pair, state manager container
 * and file service are singletons shared for the app's life. Every other page and view model is
 * transient and built fresh on each resolve.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.AccidentChecklist;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.NewPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ChangePassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactPreferences;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactUs;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Faqs;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.GoPaperless;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.IDCard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.PopUps;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Discounts;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Documents;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Edit;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.PrivacyLegal;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Profile;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Security;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Settings;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Properties;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.StoreLocator;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Vehicles;
using SyleVel.LorsaRio.MobileApps.Core.Views;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.Views.AccidentChecklist;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.ForgotPassword;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.NewPassword;
using SyleVel.LorsaRio.MobileApps.Core.Views.ChangePassword;
using SyleVel.LorsaRio.MobileApps.Core.Views.Claims;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContactPreferences;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContactUs;
using SyleVel.LorsaRio.MobileApps.Core.Views.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.Views.Faqs;
using SyleVel.LorsaRio.MobileApps.Core.Views.GoPaperless;
using SyleVel.LorsaRio.MobileApps.Core.Views.IDCard;
using SyleVel.LorsaRio.MobileApps.Core.Views.Notifications;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Registration;
using SyleVel.LorsaRio.MobileApps.Core.Views.Payments;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Discounts;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Documents;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Edit;
using SyleVel.LorsaRio.MobileApps.Core.Views.PrivacyLegal;
using SyleVel.LorsaRio.MobileApps.Core.Views.Profile;
using SyleVel.LorsaRio.MobileApps.Core.Views.Properties;
using SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;
using SyleVel.LorsaRio.MobileApps.Core.Views.Security;
using SyleVel.LorsaRio.MobileApps.Core.Views.Settings;
using SyleVel.LorsaRio.MobileApps.Core.Views.StoreLocator;
using SyleVel.LorsaRio.MobileApps.Core.Views.Vehicles;
using CommunityToolkit.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;
using Plugin.Fingerprint;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.CancelledPolicy;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.CancelledPolicy;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.AdditionalProducts;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.AdditionalProducts;
using Microsoft.Maui.Handlers;
using SyleVel.LorsaRio.MobileApps.Core.Views.ESign;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ESign;
using SyleVel.LorsaRio.MobileApps.Core.Views.Reinstatement;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;

namespace SyleVel.LorsaRio.MobileApps.Core;

/// <summary>
/// Static holder for the builder extension methods; it keeps no state of its own, so each method
/// only mutates the builder passed in.
/// </summary>
public static class SetupPageData
{
    /// <summary>
    /// Registers each bundled font file under an alias; the file name must match a font asset
    /// packaged with the app, and styles and controls select a font by the alias (second argument),
    /// so a style that names an alias not registered here will not find its font.
    /// </summary>
    public static MauiAppBuilder ConfigureJALTARIXFonts(this MauiAppBuilder builder)
    {
        builder.ConfigureFonts(fonts =>
        {
            // Icon font families; each style is a separate file and needs its own alias.
            fonts.AddFont("FontAwesome5Brands.otf", "FontAwesome5Brands");
            fonts.AddFont("FontAwesome5DuotoneSolid.otf", "FontAwesome5DuotoneSolid");
            fonts.AddFont("FontAwesome5ProLight.otf", "FontAwesome5ProLight");
            fonts.AddFont("FontAwesome5ProRegular.otf", "FontAwesome5ProRegular");
            fonts.AddFont("FontAwesome5ProSolid.otf", "FontAwesome5ProSolid");
            // Roboto is added one file per weight or style rather than as a single family, so each
            // weight is reached through its own alias, for example Roboto-Bold.
            fonts.AddFont("Roboto-Bold.ttf", "Roboto-Bold");
            fonts.AddFont("Roboto-Italic.ttf", "Roboto-Italic");
            fonts.AddFont("Roboto-Light.ttf", "Roboto-Light");
            fonts.AddFont("Roboto-Medium.ttf", "Roboto-Medium");
            fonts.AddFont("Roboto-Regular.ttf", "Roboto-Regular");
        });

        // Returning the same builder lets startup code chain this with the other Configure calls.
        return builder;
    }

    /// <summary>
    /// Registers shared services that pages and view models can take as constructor dependencies.
    /// </summary>
    public static MauiAppBuilder ConfigureExtraServices(this MauiAppBuilder builder)
    {
        // Singleton, so every consumer that resolves it shares one state container for the app's
        // lifetime; as a transient each consumer would get its own separate instance and nothing
        // would be shared.
        builder.Services.AddSingleton<StateManagerContainer>();

        // Transient: each resolve gets a new pop-up view model, so no pop-up state carries over to
        // the next one.
        builder.Services.AddTransient<PopUpViewModel>();

        // Registered by its concrete type only, so consumers must ask for IDCardService itself; a
        // new instance is built per resolve.
        builder.Services.AddTransient<IDCardService>();

        // Consumers depend on the IFileService interface and all receive the one shared
        // FileService; asking the container for FileService directly would not resolve, because
        // only the interface is registered.
        builder.Services.AddSingleton<IFileService, FileService>();

        return builder;
    }

    /// <summary>
    /// Registers each page type and its view model as separate services. The container supplies a
    /// view model to a page only if something resolves it, for example the page's constructor
    /// asking for it.
    /// </summary>
    public static MauiAppBuilder ConfigurePageObjects(this MauiAppBuilder builder)
    {
        //UI Pages
        builder.Services.AddSingleton<AppShell>();
        // The shell and start page are singletons, built once on first resolve and reused, so any
        // state they hold survives navigation.
        builder.Services.AddSingleton<StartPage>();

        // The login page and its view model are singletons, so returning to login reuses the same
        // instances and any values they hold stay until the app restarts. If a singleton takes a
        // transient service in its constructor, that one transient instance also lives for the
        // app's lifetime.
        builder.Services.AddSingleton<LoginViewModel>();
        builder.Services.AddSingleton<LoginView_JALTARIX>();

		// From here on, pages and view models are transient unless noted. Each resolve gives a new
		// instance with fresh state, and an old instance is released once nothing references it.
		builder.Services.AddTransient<ARSWebPageView>();
		builder.Services.AddTransient<ARSWebPageViewModel>();

		builder.Services.AddTransient<AccidentChecklistView>();
		builder.Services.AddTransient<AccidentChecklistViewModel>();

		builder.Services.AddTransient<AddPaymentMethodView>();
		builder.Services.AddTransient<AddPaymentMethodViewModel>();

		builder.Services.AddTransient<AutomaticConfirmationView>();
		builder.Services.AddTransient<AutomaticConfirmationViewModel>();

		builder.Services.AddTransient<AutomaticPaymentsView>();
		builder.Services.AddTransient<AutomaticPaymentsViewModel>();

		builder.Services.AddTransient<ChangePasswordView>();
		builder.Services.AddTransient<ChangePasswordViewModel>();

		builder.Services.AddTransient<ChoosePaymentAmountView>();
		builder.Services.AddTransient<ChoosePaymentAmountViewModel>();

		builder.Services.AddTransient<ChoosePaymentMethodView>();
		builder.Services.AddTransient<ChoosePaymentMethodViewModel>();

		builder.Services.AddTransient<ClaimsInformationView>();
		builder.Services.AddTransient<ClaimsInformationViewModel>();

		builder.Services.AddTransient<ClaimsView>();
		builder.Services.AddTransient<ClaimsViewModel>();

		builder.Services.AddTransient<ContactClaimsView>();
		builder.Services.AddTransient<ContactClaimsViewModel>();

		builder.Services.AddTransient<ContactPreferencesView>();
		builder.Services.AddTransient<ContactPreferencesViewModel>();

		builder.Services.AddTransient<ContactUsView>();
		builder.Services.AddTransient<ContactUsViewModel>();

		builder.Services.AddTransient<CoverageDisclaimerView>();
		builder.Services.AddTransient<CoverageDisclaimerViewModel>();

		builder.Services.AddTransient<DashboardView>();
		builder.Services.AddTransient<DashboardViewModel>();

		builder.Services.AddTransient<DriverContactInfoView>();
		builder.Services.AddTransient<DriverContactInfoViewModel>();

		builder.Services.AddTransient<EditPolicyView>();
		builder.Services.AddTransient<EditPolicyViewModel>();

		builder.Services.AddTransient<FaqsQuestionsView>();
		builder.Services.AddTransient<FaqsQuestionsViewModel>();

        builder.Services.AddTransient<ForgotPasswordView>();
        builder.Services.AddTransient<ForgotPasswordViewModel>();

        // The user-id variant of forgot password is its own page and view model pair; within a
        // pair, which of the two lines comes first has no effect on resolution.
        builder.Services.AddTransient<ForgotPasswordViewModel_UserId>();
        builder.Services.AddTransient<ForgotPasswordView_UserId>();


		builder.Services.AddTransient<GeneralAppStatusNotificationView>();
		builder.Services.AddTransient<GeneralAppStatusNotificationViewModel>();

		builder.Services.AddTransient<GoPaperlessView>();
		builder.Services.AddTransient<GoPaperlessViewModel>();

		// The hamburger menu pair is a singleton, unlike the pages around it, so one menu and one
		// menu view model are shared across the app and keep their state between pages.
		builder.Services.AddSingleton<HamburgerMenuView>();
		builder.Services.AddSingleton<HamburgerMenuViewModel>();

		builder.Services.AddTransient<IDCardView>();
		builder.Services.AddTransient<IDCardViewModel>();

		builder.Services.AddTransient<IDCardsListView>();
		builder.Services.AddTransient<IDCardsListViewModel>();

		builder.Services.AddTransient<LocationSearchView>();
		builder.Services.AddTransient<LocationSearchViewModel>();

		builder.Services.AddTransient<ManageAutomaticPaymentsView>();
		builder.Services.AddTransient<ManageAutomaticPaymentsViewModel>();

		builder.Services.AddTransient<NewPasswordView>();
		builder.Services.AddTransient<NewPasswordViewModel>();

		builder.Services.AddTransient<NotificationsView>();
		builder.Services.AddTransient<NotificationsViewModel>();


		builder.Services.AddTransient<OtherCoveragesView>();
		builder.Services.AddTransient<OtherCoveragesViewModel>();

		builder.Services.AddTransient<PaymentStoreLocatorView>();
		builder.Services.AddTransient<PaymentStoreLocatorViewModel>();

		builder.Services.AddTransient<PaymentSubmissionConfirmationView>();
		builder.Services.AddTransient<PaymentSubmissionConfirmationViewModel>();

		builder.Services.AddTransient<PaymentsView>();
		builder.Services.AddTransient<PaymentsViewModel>();

		builder.Services.AddTransient<PolicyCoverageView>();
		builder.Services.AddTransient<PolicyCoverageViewModel>();

		builder.Services.AddTransient<PolicyDetailsView>();
		builder.Services.AddTransient<PolicyDetailsViewModel>();

		builder.Services.AddTransient<PolicyDiscountView>();
		builder.Services.AddTransient<PolicyDiscountViewModel>();

		builder.Services.AddTransient<PolicyDocumentListView>();
		builder.Services.AddTransient<PolicyDocumentListViewModel>();

		builder.Services.AddTransient<PolicyDocumentView>();
		builder.Services.AddTransient<PolicyDocumentViewModel>();

		builder.Services.AddTransient<PrivacyLegalView>();
		builder.Services.AddTransient<PrivacyLegalViewModel>();

		builder.Services.AddTransient<PropertyListView>();
		builder.Services.AddTransient<PropertyListViewModel>();

		builder.Services.AddTransient<PropertyCoverageView>();
		builder.Services.AddTransient<PropertyCoverageViewModel>();
		// PropertyInfoViewModel has no page type registered beside it, so it is resolved on its
		// own by whatever asks for it, as a new instance each time.
		builder.Services.AddTransient<PropertyInfoViewModel>();

		builder.Services.AddTransient<RegisterEmailView>();
		builder.Services.AddTransient<RegisterEmailViewModel>();

		builder.Services.AddTransient<RegistrationCredentialsView>();
		builder.Services.AddTransient<RegistrationCredentialsViewModel>();

		builder.Services.AddTransient<RegistrationView>();
		builder.Services.AddTransient<RegistrationViewModel>();

		builder.Services.AddTransient<RoadSideCall911View>();
		builder.Services.AddTransient<RoadSideCall911ViewModel>();

		builder.Services.AddTransient<RoadSideCancelView>();
		builder.Services.AddTransient<RoadSideCancelViewModel>();

		builder.Services.AddTransient<RoadSideConfirmDropView>();
		builder.Services.AddTransient<RoadSideConfirmDropViewModel>();

		builder.Services.AddTransient<RoadSideDropOffView>();
		builder.Services.AddTransient<RoadSideDropOffViewModel>();

		builder.Services.AddTransient<RoadSideDropPNonHappyPathView>();
		builder.Services.AddTransient<RoadSideDropPNonHappyPathViewModel>();

		builder.Services.AddTransient<RoadSideMapView>();
		builder.Services.AddTransient<RoadSideMapViewModel>();

		builder.Services.AddTransient<RoadSideSafeLocationPageView>();
		builder.Services.AddTransient<RoadSideSafeLocationPageViewModel>();

		builder.Services.AddTransient<RoadSideSafeLocationView>();
		builder.Services.AddTransient<RoadSideSafeLocationViewModel>();

		builder.Services.AddTransient<RoadSideView>();
		builder.Services.AddTransient<RoadSideViewModel>();

		builder.Services.AddTransient<LocationSearchView>();
		builder.Services.AddTransient<LocationSearchViewModel>();

		builder.Services.AddTransient<ServiceTypeView>();
		builder.Services.AddTransient<ServiceTypeViewModel>();

		builder.Services.AddTransient<SecurityView>();
		builder.Services.AddTransient<SecurityViewModel>();

		builder.Services.AddTransient<SettingsView>();
		builder.Services.AddTransient<SettingsViewModel>();

		builder.Services.AddTransient<StoreLocatorView>();
		builder.Services.AddTransient<StoreLocatorViewModel>();

		builder.Services.AddTransient<SubmitPaymentView>();
		builder.Services.AddTransient<SubmitPaymentViewModel>();

        builder.Services.AddTransient<UserIdNotRecognizedView>();
        builder.Services.AddTransient<UserIdNotRecognizedViewModel>();

		builder.Services.AddTransient<UserProfileView>();
		builder.Services.AddTransient<UserProfileViewModel>();

		builder.Services.AddTransient<VehiclesDetailListView>();
		builder.Services.AddTransient<VehiclesDetailListViewModel>();

        // Cancelled-policy page and view model, transient like the rest, so each resolve reads
        // state anew rather than reusing an earlier instance.
        builder.Services.AddTransient<PolicyCancelledView>();
        builder.Services.AddTransient<PolicyCancelledViewModel>();
        // Roadside non-happy-path pair, registered view model first; order within the pair does
        // not matter.
        builder.Services.AddTransient<RoadSideNonHappyPathViewModel>();
        builder.Services.AddTransient<RoadSideNonHappyPathView>();
        // These three roadside question view models, and the FAQ help view model below, are
        // transient; the question view models have no page type of their own in this method.
        builder.Services.AddTransient<RoadsideQuestionsViewModel>();
        builder.Services.AddTransient<RoadsideInitialQuestionsViewModel>();
        builder.Services.AddTransient<RoadsideFinalQuestionsViewModel>();
        builder.Services.AddTransient<FaqsHelpViewModel>();
        builder.Services.AddTransient<FaqsHelpView>();

        // Notification detail pair; being transient, each resolve starts from a new instance
        // rather than the previous one's state.
        builder.Services.AddTransient<NotificationDetailView>();
        builder.Services.AddTransient<NotificationDetailViewModel>();

        // Additional-products detail pair, built fresh on each resolve.
        builder.Services.AddTransient<AdditionalProductsDetailViewModel>();
        builder.Services.AddTransient<AdditionalProductsDetailView>();

        // E-sign page and view model, transient like the rest, so each resolve starts from a new
        // instance.
        builder.Services.AddTransient<ESignWebView>();
        builder.Services.AddTransient<ESignWebViewModel>();

        // The two reinstatement flows are separate page and view model pairs, each built fresh on
        // resolve.
        builder.Services.AddTransient<ReinstatementViewModel>();
        builder.Services.AddTransient<ReinstatementView>();
        builder.Services.AddTransient<ReinstatementNoLossViewModel>();
        builder.Services.AddTransient<ReinstatementNoLossView>();

        // Returns the builder so startup code can keep chaining configuration calls.
        return builder;
    }
}
