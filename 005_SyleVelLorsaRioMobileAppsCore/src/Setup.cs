/*
 * Builds the app's configuration and service registrations as extension methods. The brand's
 * embedded settings JSON is loaded into a configuration builder, and platform code can add its own
 * sources or services through callbacks. The built IConfigurationRoot then binds option sections
 * and registers singletons, transients, the API client and feature management. Configuration and
 * DependencyInjection return a new builder or collection on every read, so a caller must keep the
 * instance it receives.
 */
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments.PaymentService;
using SyleVel.LorsaRio.MobileApps.Core.Options;
using SyleVel.LorsaRio.Shared.Client.Core.DependencyInjection;
using Plugin.Fingerprint;

namespace SyleVel.LorsaRio.MobileApps.Core;

    /// <summary>
    /// Class Setup.
    /// </summary>
    public static class Setup
    {
        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <value>The configuration.</value>
        public static ConfigurationBuilder Configuration => new ConfigurationBuilder();
        /// <summary>
        /// Gets the dependency injection.
        /// </summary>
        /// <value>The dependency injection.</value>
        public static IServiceCollection DependencyInjection => new ServiceCollection();

	/// <summary>
	/// Configures the net standard project.
	/// </summary>
	/// <param name="builder">The builder.</param>
	/// <param name="brand">The brand.</param>
	/// <returns>ConfigurationBuilder.</returns>
	/// <exception cref="System.ApplicationException"></exception>
	public static ConfigurationBuilder ConfigureNetStandardProject(this ConfigurationBuilder builder, ApplicationBrand brand)
        {
            #region Load Brand appsettings from embedded resources.
            // The resource name is built from the brand enum name and always uses the Prod file.
            // Example: for brand JALTARIX it is
            // "SyleVel.LorsaRio.MobileApps.Core.BrandSettings.JALTARIX.appsettings.Prod.json".
            string brandAppSettingsEmbeddedPath = $"SyleVel.LorsaRio.MobileApps.Core.BrandSettings.{brand}." + "appsettings.Prod" + ".json";
            // GetExecutingAssembly returns this core assembly, so the brand file must be embedded
            // here under exactly the name built above, whichever project calls this method.
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (Stream? brandAppSettingsEmbeddedStream = assembly.GetManifestResourceStream(brandAppSettingsEmbeddedPath))
            {
                // Startup stops instead of continuing without brand settings, and the message
                // gives the full resource name that was tried.
                if (brandAppSettingsEmbeddedStream is null)
                {
                    throw new ApplicationException($"Could not find embedded resource file: {brandAppSettingsEmbeddedPath}");
                }

                // The JSON is read when Build runs, so the configuration must be built inside the
                // using block while the stream is still open.
                var brandAppSettings = new ConfigurationBuilder()
                    .AddJsonStream(brandAppSettingsEmbeddedStream)
                    .Build();
                // Sources added to builder later, such as through ConfigurePlatformProject,
                // override any keys with the same names, because later configuration sources win.
                builder.AddConfiguration(brandAppSettings);
            }
            #endregion
            return builder;
        }

        /// <summary>
        /// Configures the platform project.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="configure">The configure.</param>
        /// <returns>ConfigurationBuilder.</returns>
        public static ConfigurationBuilder ConfigurePlatformProject(this ConfigurationBuilder builder, Action<ConfigurationBuilder> configure)
        {
            // Load platform specific appSettings
            configure.Invoke(builder);
            // Returning the same builder lets the brand and platform steps be chained in one
            // expression.
            return builder;
        }

	/// <summary>
	/// Configures the net standard project.
	/// </summary>
	/// <param name="serviceCollection">The service collection.</param>
	/// <param name="configurationRoot">The configuration root.</param>
	/// <returns>IServiceCollection.</returns>
	public static IServiceCollection ConfigureNetStandardProject(this IServiceCollection serviceCollection, IConfigurationRoot configurationRoot)
        {
            // Each section is bound to its options type only when the options are first resolved,
            // so a missing section gives default values rather than an error.
            serviceCollection.Configure<EndpointOptions>(configurationRoot.GetSection("Endpoints"));
            serviceCollection.Configure<ClientInfo>(configurationRoot.GetSection("ApiClient.ILorsaRioClient"));
            serviceCollection.Configure<TestData>(configurationRoot.GetSection("TestData"));
            serviceCollection.Configure<AppCenterLoggerSettings>(configurationRoot.GetSection("Logging"));

            // A factory builds the provider so that it receives the bound Logging section through
            // IOptions.
            serviceCollection.AddSingleton<ILoggerProvider, AppCenterLoggingProvider>(p => new AppCenterLoggingProvider(p.GetService<IOptions<AppCenterLoggerSettings>>()));
            serviceCollection.AddSingleton<INetworkCache, NetworkCache>();
            serviceCollection.AddSingleton<IFeatureChecker, FeatureChecker>();
            serviceCollection.AddSingleton<ILoggingService, LoggingService>();
            serviceCollection.AddSingleton<IFirebaseAnalyticsService, FirebaseAnalyticService>();
            serviceCollection.AddSingleton<IAdobeAnalyticsService, AdobeAnalyticsService>();
            serviceCollection.AddSingleton<ISessionManagement, SessionManagement>();
            // The plugin's current instance is registered as a ready-made object, so the container
            // hands out that same object and never constructs one.
            serviceCollection.AddSingleton<Plugin.Fingerprint.Abstractions.IFingerprint>(CrossFingerprint.Current);
            serviceCollection.AddSingleton<IConnectivityChecks, ConnectivityChecks>();
            serviceCollection.AddSingleton<INavigationService, NavigationService>();
            serviceCollection.AddSingleton<INotificationTrackingService, NotificationTrackingService>();
            // Transient registrations such as this one create a new instance on each resolution,
            // unlike the singletons above, which are shared app-wide.
            serviceCollection.AddTransient<IPaymentFlowService, PaymentFlowService>();
            serviceCollection.AddSingleton<IGeoCode, GeoCode>();
            serviceCollection.AddSingleton<IMobileAirshipService, AirShipService>();
            serviceCollection.AddSingleton<IPermissionService, PermissionService>();
            serviceCollection.AddTransient<Shared.Client.Features.QuoteRouting.AgentLookup.IAgentProfileLookupService, Shared.Client.Features.QuoteRouting.AgentLookup.AgentProfileLookupService>();
            serviceCollection.AddTransient<IUpdateEmailAddressService, UpdateEmailAddressService>();

            serviceCollection.AddTransient<IDependencyService, DependencyServiceWrap>();
            serviceCollection.AddTransient<IEssentialsWrapper, EssentialsWrapper>();
            serviceCollection.AddTransient<IMessagingCenterWrapper, MessagingCenterWrapper>();
            serviceCollection.AddTransient<IPopUpHelper, PopUpHelper>();
            serviceCollection.AddTransient<IBiometricService, BiometricService>();
            serviceCollection.AddTransient<IStoreLocatorService, StoreLocatorService>();
            serviceCollection.AddTransient<IPlanCodeRestrictionService, PlanCodeRestrictionService>();
            serviceCollection.AddTransient<IAutoPayEnrollmentValidationService, AutoPayEnrollmentValidationService>();
            
            // The API client and feature management read their settings from this same
            // configuration root, so the brand and platform sources must already be in it when
            // this runs.
            serviceCollection.AddLorsaRioApiClient(configurationRoot);
            serviceCollection.AddFeatureManagement(configurationRoot);

            return serviceCollection;
        }

	/// <summary>
	/// Configures the platform project.
	/// </summary>
	/// <param name="serviceCollection">The service collection.</param>
	/// <param name="configurationRoot">The configuration root.</param>
	/// <param name="configure">The configure.</param>
	/// <returns>IServiceCollection.</returns>
	public static IServiceCollection ConfigurePlatformProject(this IServiceCollection serviceCollection, IConfigurationRoot configurationRoot, Action<IServiceCollection, IConfigurationRoot> configure)
        {
            // Platform code registers its own services here. If it registers a service type that
            // ConfigureNetStandardProject also adds, resolving a single instance returns the one
            // added last, so call order matters.
            configure.Invoke(serviceCollection, configurationRoot);
            return serviceCollection;
        }
    }
