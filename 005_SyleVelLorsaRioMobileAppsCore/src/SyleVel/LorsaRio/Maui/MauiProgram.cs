/*
 * Builds the iOS MAUI app in a fixed order: a chain of extension methods on MauiAppBuilder
 * registers a Firebase launch hook, popups, shared client settings and services, fonts, handlers
 * and Airship, and then the code adds state management and screen security, forces en-US culture,
 * sets up Google Maps, starts Adobe analytics and the Prisatix agent, and builds the app.
 * ConfigureSharedClient sets the static Brand and ConfigurationRoot. InitializeAdobeMobile and its
 * completion callback read ConfigurationRoot later, so the Adobe setup must stay after the builder
 * chain.
 */
using AepCore;
using AepIdentity;
using AepLifecycle;
using AepServices;
using AepSignal;
using AirshipDotNet.MessageCenter;
using Akavache.Sqlite3;
using CommunityToolkit.Maui;
using Prisatix.MAUI;
using Firebase.Crashlytics;
using Foundation;
using Maui.GoogleMaps.Hosting;
using Maui.GoogleMaps.iOS;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Compatibility.Hosting;
using Microsoft.Maui.LifecycleEvents;
using Mopups.Hosting;
using Mopups.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS;
using SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS.Handlers;
using SyleVel.LorsaRio.Shared.Client;
using SyleVel.LorsaRio.Shared.Client.Core.DependencyInjection;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using ObjCRuntime;
using Plugin.Fingerprint;
using Plugin.Maui.ScreenSecurity;
using System.Globalization;
using UIKit;
using ElnoNix;

namespace SyleVel.LorsaRio.Maui;

public static class MauiProgram
{
    /// <summary>
    /// Stays null until ConfigureSharedClient assigns it, and every later read uses
    /// null-conditional access for that reason.
    /// </summary>
    public static IConfigurationRoot? ConfigurationRoot { get; private set; }

    /// <summary>
    /// Handed to Setup.ConfigurePlatformProject when ConfigurationRoot is built; its body adds no
    /// sources.
    /// </summary>
    public static Action<ConfigurationBuilder> configuration => builder =>
    {
    };

    public static Action<IServiceCollection, IConfigurationRoot> dependencyServiceConfiguration => (serviceCollection, configurationRoot) =>
    {
    };

    public static IConfiguration? LocalConfiguration { get; private set; }

    /// <summary>
    /// Holds the enum's default value until ConfigureSharedClient picks a brand from the package
    /// name.
    /// </summary>
    public static ApplicationBrand Brand { get; private set; }

    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        // Each extension runs right away, in this order, except RegisterFirebase, whose work waits
        // for the FinishedLaunching lifecycle event.
        builder
            .UseMauiApp<App>()
            .UseMauiCompatibility()
            .UseMauiCommunityToolkit()
            .RegisterFirebase()
            .ConfigureMopups()
            .ConfigureSharedClient()
            .ConfigureLogging()
            .ConfigureJALTARIXFonts()
            .ConfigureExtraServices()
            .ConfigureCustomHandlers()
            .ConfigurePageObjects()
            .UseAirshipMessageCenter();

        // Initialize our StateManager
        builder.Services.AddStateManagement<InMemoryStateManager, LocalStateManager>();

        builder.Services.AddSingleton<IScreenSecurity>(ScreenSecurity.Default);

        // Set culture to fix issue app loads crashes on non US regions
        var cultureInfo = new CultureInfo("en-US");
        // The current thread is set for the rest of startup, and the defaults below cover threads
        // created later, so parsing stays the same everywhere; under en-US, double.Parse("1.5")
        // gives 1.5.
        Thread.CurrentThread.CurrentCulture = cultureInfo;
        Thread.CurrentThread.CurrentUICulture = cultureInfo;
        CultureInfo.CurrentCulture = cultureInfo;
        CultureInfo.CurrentUICulture = cultureInfo;
        // The default culture and UI culture are also set for new threads.
        CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
        CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;

        // Add Google Maps Platform
        PlatformConfig config = new PlatformConfig
        {
            ImageFactory = new SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS.CachingImageFactory()
        };

        builder.UseGoogleMaps("YOUR_GOOGLE_MAPS_API_KEY", null);

        // Register Adobe Analytics SDK
        InitializeAdobeMobile();

        // The Prisatix agent starts before the app is built, so monitoring covers the rest of
        // startup.
        Agent.Instance.Start();

        // Runs after the agent has started, so the agent already covers building the app.
        return builder.Build();
    }

    /// <summary>
    /// Registers a FinishedLaunching callback rather than configuring Firebase now, because the
    /// native launch has not happened yet while the builder runs.
    /// </summary>
    private static MauiAppBuilder RegisterFirebase(this MauiAppBuilder builder)
    {
        builder.ConfigureLifecycleEvents(events =>
        {
            events.AddiOS(iOS => iOS.FinishedLaunching((app, launchOptions) =>
            {
                // Must come before any Crashlytics call, because Crashlytics relies on the
                // configured default Firebase app.
                Firebase.Core.App.Configure();

                // Enable Crashlytics Collection
                Crashlytics.SharedInstance.Init();
                Crashlytics.SharedInstance.SetCrashlyticsCollectionEnabled(true);
                // Uploads crash reports saved from earlier sessions, now that collection is
                // enabled.
                Crashlytics.SharedInstance.SendUnsentReports();
                return false;
            }));
        });
        return builder;
    }

    /// <summary>
    /// Maps cross-platform controls to iOS implementations; the compatibility renderer depends on
    /// UseMauiCompatibility earlier in the chain.
    /// </summary>
    private static MauiAppBuilder ConfigureCustomHandlers(this MauiAppBuilder builder)
    {
        builder.ConfigureMauiHandlers(handlers =>
        {
            handlers.AddHandler<Microsoft.Maui.Controls.Entry, CustomEntryHandler>();
            handlers.AddHandler(typeof(PDFView), typeof(PDFViewHandler));

            // This call is only for renderer classes, not handler classes
            handlers.AddCompatibilityRenderer(typeof(ARSWebView), typeof(ARSWebViewRenderer));
            handlers.AddHandler(typeof(Shell), typeof(CustomShellRenderer));
        });

        return builder;
    }

    private static MauiAppBuilder ConfigureSharedClient(this MauiAppBuilder builder)
    {
        // BelmeTo is the default for any package name not matched below. The comparison ignores
        // case because both sides are lowercased.
        Brand = ApplicationBrand.BelmeTo;
        // Matches the package id with or without the "com." prefix; "SyleVel.LorsaRio.JALTARIX"
        // lowercases to "sylevel.lorsario.jaltarix" and selects JALTARIX.
        if(AppInfo.Current.PackageName.ToLower() == "com.sylevel.lorsario.jaltarix" || AppInfo.Current.PackageName.ToLower() == "sylevel.lorsario.jaltarix")
        {
            Brand = ApplicationBrand.JALTARIX;
        }
        if (AppInfo.Current.PackageName.ToLower() == "com.sylevel.lorsario.mobileapps.encompass" || AppInfo.Current.PackageName.ToLower() == "sylevel.lorsario.mobileapps.encompass")
        {
            Brand = ApplicationBrand.Encompass;
        }

        // Create temporary builder to capture base settings like endpoints for IConfiguration registration
        ConfigurationRoot = Setup.ConfigurePlatformProject(Setup.ConfigureNetStandardProject(Setup.Configuration, Brand), configuration).Build();

        // The returned provider is not kept; what lasts are the registrations Setup adds to
        // builder.Services, configured from ConfigurationRoot.
        Setup.ConfigurePlatformProject(Setup.ConfigureNetStandardProject(builder.Services, ConfigurationRoot), ConfigurationRoot, dependencyServiceConfiguration).BuildServiceProvider();

        // Merges the same settings into the MAUI configuration, so anything that injects
        // IConfiguration sees them too.
        builder.Configuration?.AddConfiguration(ConfigurationRoot);

        return builder;
    }

    private static MauiAppBuilder ConfigureLogging(this MauiAppBuilder builder)
    {
        return builder;
    }

    private static void InitializeAdobeMobile()
    {
        // Skips Adobe entirely when Logging:AdobeAnalyticsAppId is missing or empty; the ?? turns
        // a missing value into an empty string.
        if(string.IsNullOrEmpty(ConfigurationRoot?.GetSection("Logging")?.GetSection("AdobeAnalyticsAppId")?.Value ?? string.Empty))
        {
            return;
        }

        try
        {
            // Set the wrapper type
            AEPMobileCore.SetWrapperType(AEPWrapperType.Xamarin);
            // Set log level for debugging
            AEPMobileCore.SetLogLevel(AEPLogLevel.Debug);
            // Clear queue

            Adobe.AepSdk.Analytics.Net.iOS.AnalyticsBase_AEPAnalytics_Swift_307.ClearQueue(handle: null);

            // Keys pair with values by index, so both arrays must keep the same order and length;
            // for example, lifecycle.sessionTimeout pairs with 300.
            var keys = (NSString[])[
                new("analytics.timezone"),
                new("analytics.timezoneOffset"),
                new("analytics.referrerTimeout"),
                new("analytics.backdatePreviousSessionInfo"),
                new("lifecycle.sessionTimeout")
                ];
            var values = (NSObject[])[
                new NSString("UTC"),
                new NSNumber(0),
                new NSNumber(5),
                new NSNumber(false),
                new NSNumber(300),
                ];

            NSDictionary<NSString, NSObject> configData = new(keys, values);

            // Pushes these settings before the extensions are registered, so the extensions start
            // with them.
            AEPMobileCore_AEPCore_Swift_863.UpdateConfiguration(handle: null, configDict: configData);
            // Register extensions
            AEPMobileCore.RegisterExtensions(
                [
                new Class(typeof(AEPMobileIdentity)),
                new Class(typeof(AEPMobileLifecycle)),
                new Class(typeof(AEPMobileSignal)),
                new Class(typeof(Adobe.AepSdk.Analytics.Net.iOS.AEPMobileAnalyticsAppExtension))
                ],
                OnRegistrationComplete);
        }
        catch (Exception ex)
        {
            // Any SDK failure is only written to the console, and app startup goes on without
            // analytics.
            Console.WriteLine($"Error initializing Adobe SDK: {ex}");
        }
    }

    /// <summary>
    /// Runs once extension registration completes; by then the app id has passed the non-empty
    /// check above.
    /// </summary>
    private static void OnRegistrationComplete()
    {
        var appID = ConfigurationRoot?.GetSection("Logging")?.GetSection("AdobeAnalyticsAppId")?.Value ?? string.Empty;

        AEPMobileCore_AEPCore_Swift_863.ConfigureWithAppId(handle: null, appId: appID);
        // Starts the lifecycle session only after the app id is configured, so session data goes
        // to that app id.
        AEPMobileCore_AEPCore_Swift_832.LifecycleStart(handle: null, contextData: null);

        Console.WriteLine("Adobe SDK initialized successfully.");
    }
}
