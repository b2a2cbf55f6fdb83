using System.Reactive;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using SyleVel.LorsaRio.MobileApps.Core;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Themes;
using SyleVel.LorsaRio.MobileApps.Themes;
using ReactiveUI;
using Task = System.Threading.Tasks.Task;

namespace SyleVel.LorsaRio.Maui;

public partial class App : Microsoft.Maui.Controls.Application
{
    public readonly ILoggingService LoggingService;
    private readonly IFeatureManager _featureManager;
    private readonly INavigationService _navigator;
    private readonly AppShell mainPage;
    private IMobileAirshipService _airshipService;
    private IPermissionService _permissionService;
    public static ISessionManagement SessionMgr;

    private static bool _isDeepLinkEventHandlerSubscribed;

    public static IConfigurationRoot ConfigurationRoot { get; private set; }
    public static IAppSettings Settings { get; private set; }

    public static bool IsBrandEncompass { get; private set; }
    public static bool IsBrandBelmeTo { get; private set; }
    public static bool IsBrandJALTARIX { get; private set; }
    public static bool IsBrandJALTARIX360 { get; private set; }


    public static bool IsDarkModeEnabled { get; private set; }


    public static bool ShouldCheckESign { get; set; }
    public static bool ShouldResetMenu { get; set; }
    public static bool ShouldResetPolicyDetails { get; set; }

    public static IServiceProvider Services => AppServiceProvider.Current;
    public static bool isiOS => DeviceInfo.Platform == DevicePlatform.iOS;
    public static string BillingDetailsPaymentMethod { get; set; }

    public App(
        AppShell mp,
        ILoggingService l,
        IFeatureManager f,
        IEssentialsWrapper essentials,
        ISessionManagement sess)
    {
        var config = MauiProgram.ConfigurationRoot;
        ConfigurationRoot = config;
        _featureManager = f;

        LoggingService = l;
        SessionMgr = sess;
        // Platform-specific keyboard behavior
        Current.On<Microsoft.Maui.Controls.PlatformConfiguration.Android>()
            .UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);

        InitializeComponent();
        RxApp.DefaultExceptionHandler = Observer.Create<Exception>(ex =>
        {
            l.LogException(ex);
        });

        LoadSettings(MauiProgram.Brand, Services);
        LoadMergedResourceDictionaries(MauiProgram.Brand);
        StartAppCenter();

        Akavache.BlobCache.ApplicationName = essentials.AppName();
        Akavache.Registrations.Start(essentials.AppName());

        Task.Run(async () =>
        {
            await InitSessionManagement();
        });
        mainPage = mp;
    }

    protected override Window CreateWindow(IActivationState activationState)
    {
        if (mainPage == null)
        {
            Task.Run(async () =>
            {
                await Task.Delay(200);
            });
            return new Window(new AppShell());
        }
        return new Window(mainPage);
    }

    public void SetDarkMode(bool isDark)
    {
        if(isDark == IsDarkModeEnabled) return;
        IsDarkModeEnabled = isDark;
        Preferences.Set("IsDarkModeEnabled", isDark);
        if (IsBrandJALTARIX || IsBrandJALTARIX360)
        {
            LoadMergedResourceDictionaries(ApplicationBrand.JALTARIX, false);
        };
    }
    /// <summary>
    /// This method sets up the settings for the JALTARIX 360 application.
    /// </summary>
    /// <remarks>
    /// The method sets the application settings to JALTARIX360.
    /// </remarks>
    public static void SetAppJALTARIX360()
    {
        if (!IsBrandJALTARIX) return;
        Settings = new JALTARIX360AppSettings();
        IsBrandJALTARIX360 = true;
        IsBrandJALTARIX = false;
    }

    private static void StartAppCenter()
    {if (!string.IsNullOrEmpty(Settings.AppCenterKey))
        {
            AppCenter.Start(Settings.AppCenterKey, typeof(Analytics), typeof(Crashes));
        }
    }

    private async Task InitSessionManagement()
    {
        if (!await _featureManager.IsEnabledAsync("UseSessionTimeOut"))
        {
            return;
        }

        var session = ConfigurationRoot?.GetSection("SessionTimeOutMinutes");
        var sessionTimeOutMinutes = (session != null && session?.Value != null) ? int.Parse(session.Value) : 5;
        SessionMgr.SetSessonDuration(sessionTimeOutMinutes);
    }

    /// <summary>
    ///     set the application setting such as font, brand logo etc.
    /// </summary>
    /// <param name="brand"></param>
    /// <param name="serviceProvider"></param>
    private void LoadSettings(ApplicationBrand brand, IServiceProvider serviceProvider)
    {
        switch (brand)
        {
            case ApplicationBrand.BelmeTo:
                Settings = new BelmeToAppSettings(serviceProvider);
                IsBrandBelmeTo = true;
                break;
            case ApplicationBrand.Encompass:
                Settings = new EncompassAppSettings(serviceProvider);
                IsBrandEncompass = true;
                break;
            case ApplicationBrand.JALTARIX:
                Settings = new JALTARIXAppSettings(serviceProvider);
                IsBrandJALTARIX = true;
                break;
        }

        if (IsBrandJALTARIX)
        {
            IsDarkModeEnabled = Preferences.Get("IsDarkModeEnabled", AppInfo.RequestedTheme == AppTheme.Dark);
            Preferences.Set("IsDarkModeEnabled", IsDarkModeEnabled);
        }
    }

    /// <summary>
    ///     Load the resource dictionaries for the brand specified.
    /// </summary>
    /// <param name="brand"></param>
    /// <param name="isInitialSetup"></param>
    private void LoadMergedResourceDictionaries(ApplicationBrand brand, bool isInitialSetup = true)
    {
        //Shared
        Resources.MergedDictionaries.Clear();
        Resources.MergedDictionaries.Add(new SharedTheme());

        switch (brand)
        {
            case ApplicationBrand.BelmeTo:
                Resources.MergedDictionaries.Add(new BelmeToTheme());
                break;
            case ApplicationBrand.Encompass:
                Resources.MergedDictionaries.Add(new EncompassTheme());
                break;
            case ApplicationBrand.JALTARIX:
                if (IsDarkModeEnabled)
                {
                    Resources.MergedDictionaries.Add(new JALTARIXDarkTheme());
                }
                else
                {
                    Resources.MergedDictionaries.Add(new JALTARIXTheme());
                }
                break;
        }
        Resources.MergedDictionaries.Add(new MobileApps.Core.Styles.Frames());
        Resources.MergedDictionaries.Add(new MobileApps.Core.Styles.Labels());
        Resources.MergedDictionaries.Add(new MobileApps.Core.Styles.Entries());
        Resources.MergedDictionaries.Add(new MobileApps.Core.Styles.Buttons());

        // setup global theme
        if (isInitialSetup)
        {
            WeakReferenceMessenger.Default.Send(new UpdateTabBarMessage("TabStripInitialSetup"));
        }        
    }

    protected override void OnSleep()
    {
        base.OnSleep();
    }

    protected override void OnResume()
    {
        base.OnResume();
        if(!SessionMgr.IsSessionTracking()) SessionMgr.StartTrackSessionAsync();
        SetTheme();
        var featureManager = Services.GetService<IFeatureChecker>();
        var isPushTrackingEnabled = Task.Run(() => featureManager.IsEnabledAsync("EnablePushNotifications")).GetAwaiter()
                                        .GetResult();
        if (isPushTrackingEnabled)
        {
            CheckPushNotificationPermissionStatus();
        }

        if (isPushTrackingEnabled && !_isDeepLinkEventHandlerSubscribed)
        {
            var notificationTrackingService = Services.GetService<INotificationTrackingService>();
            // Deep link handling for push notification open tracking
            AirshipDotNet.Airship.Instance.OnDeepLinkReceived += notificationTrackingService.PushNotificationDeepLinkOpened;

            _isDeepLinkEventHandlerSubscribed = true;
        }
    }

    protected override void OnStart()
    {
        base.OnStart();
    }

    private async void CheckPushNotificationPermissionStatus()
    {
        _permissionService = Services.GetService<IPermissionService>();
        _airshipService = Services.GetService<IMobileAirshipService>();

        var isGranted = (bool?)await _permissionService.ArePushNotificationsEnabledAsync();
        var optedIn = await Services.GetService<SyleVel.LorsaRio.Shared.Client.Core.StateManagement.StateManagerContainer>().Local.GetAsync<bool?>("OptedIn");
        if (isGranted == true && optedIn != true)
        {
            await _airshipService.ReOptInIfNecessaryAsync();
        }
        else if (isGranted == false && optedIn == true)
        {
            await _airshipService.HandleManualOptOutAsync();
        }
    }

    public static void SetTheme(Page page = null)
    {
        MainThread.BeginInvokeOnMainThread(
            () =>
            {
                ThemeSetter.SetTheme(page);
            });
    }
}

public static class AppServiceProvider
{
    public static TService GetService<TService>() => Current.GetService<TService>();
    public static IServiceProvider Current =>
#if WINDOWS10_0_17763_0_OR_GREATER
      MauiWinUIApplication.Current.Services;
#elif ANDROID
      MauiApplication.Current.Services;
#elif IOS || MACCATALYST
      MauiUIApplicationDelegate.Current.Services;
#else
      null;
#endif
}
