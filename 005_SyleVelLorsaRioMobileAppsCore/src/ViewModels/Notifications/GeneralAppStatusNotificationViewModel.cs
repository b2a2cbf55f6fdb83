/*
 * Backs a status page that tells the user the app needs an update or is down. Init reads a status
 * string from the navigation data to pick which update banners show, and builds the down message
 * with the brand name. The commands open store or e-service addresses taken from EndpointOptions,
 * which the constructor resolves before creating them, or pop the page.
 */
using System.Reactive;
using Microsoft.Extensions.Options;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Options;
using SyleVel.LorsaRio.Maui;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;

/// <summary>
/// ViewModel for the General App Status Notification, managing app update notifications and related UI state.
/// </summary>
public class GeneralAppStatusNotificationViewModel : BaseViewModel
{
    private readonly IEssentialsWrapper _essentials;

    private bool _showAppUpdateNotification;

    /// <summary>
    /// Set by Init for any status containing "Update"; the setter raises a change only when the
    /// value differs.
    /// </summary>
    public bool ShowAppUpdateNotification
    {
        get => _showAppUpdateNotification;
        set
        {
            if (_showAppUpdateNotification == value)
                return;
            _showAppUpdateNotification = value;
            RaisePropertyChanged();
        }
    }
    private bool _showAppUpdateNotRequiredNotification;

    /// <summary>
    /// Set only for the exact status "UpdateNotRequired", in addition to ShowAppUpdateNotification.
    /// </summary>
    public bool ShowAppUpdateNotRequiredNotification
    {
        get => _showAppUpdateNotRequiredNotification;
        set
        {
            if (_showAppUpdateNotRequiredNotification == value)
                return;
            _showAppUpdateNotRequiredNotification = value;
            RaisePropertyChanged();
        }
    }

    private ReactiveCommand<Unit, Unit>? _navigateToSiteCommand;

    public ReactiveCommand<Unit, Unit>? NavigateToSiteCommand
    {
        get => _navigateToSiteCommand;
        set
        {
            if (Equals(_navigateToSiteCommand, value))
                return;
            _navigateToSiteCommand = value;
            RaisePropertyChanged();
        }
    }

    private ReactiveCommand<Unit, Unit>? _navigateToEServiceCommand;

    public ReactiveCommand<Unit, Unit>? NavigateToEServiceCommand
    {
        get => _navigateToEServiceCommand;
        set
        {
            if (Equals(_navigateToEServiceCommand, value))
                return;
            _navigateToEServiceCommand = value;
            RaisePropertyChanged();
        }
    }

    private ReactiveCommand<Unit, Unit>? _closeCommand;
    private readonly EndpointOptions _endpoints;

    public ReactiveCommand<Unit, Unit>? CloseCommand
    {
        get => _closeCommand;
        set
        {
            if (Equals(_closeCommand, value))
                return;
            _closeCommand = value;
            RaisePropertyChanged();
        }
    }

    [Reactive] public string DownMessage { get; set; }

    public GeneralAppStatusNotificationViewModel(ILoggingService l, IEssentialsWrapper essentials,
        IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c) :
        base(l, essentials, p, n, m, c)
    {
        _essentials = essentials;
        // Resolved from the service locator once; the browser commands read their URLs from this
        // object each time they run.
        _endpoints = Service<IOptions<EndpointOptions>>().Value;

        NavigateToSiteCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            // iOS opens the AppleStoreDA endpoint; every other platform, Android included, gets
            // GoogleStoreDA.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await _essentials.OpenBrowser(new Uri(_endpoints.AppleStoreDA));
            }
            else
            {
                await _essentials.OpenBrowser(new Uri(_endpoints.GoogleStoreDA));
            }
        });

        NavigateToEServiceCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            await _essentials.OpenBrowser(new Uri(_endpoints.EService));
        });

        CloseCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            await _navigationService.PopViewModel();
        });
    }

    public override async Task Init(NavModel initData)
    {
        var status = initData.Data as string;
        // Contains is an ordinal, case-sensitive match. Examples: "UpdateRequired" sets only
        // ShowAppUpdateNotification, "UpdateNotRequired" sets both flags, and a status without
        // "Update" leaves both false.
        if (status.Contains("Update"))
        {
            // Init only sets these flags to true and never clears them.
            ShowAppUpdateNotification = true;
            if (status.Equals("UpdateNotRequired"))
            {
                ShowAppUpdateNotRequiredNotification = true;
            }
        }
        // Built for every status, not only when no update flag is set.
        DownMessage = string.Format(AppResources.AppDownMessage, App.Settings.BrandName);
        // Base initialization runs last, after the status flags and message are already in place.
        await base.Init(initData);
    }
}
