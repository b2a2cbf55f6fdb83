/*
 * Shows a single NotificationModel received as navigation data and exposes one command that runs
 * its CTA action. Init assigns the notification and turns on IsActionAvailable when a CTA exists,
 * so the view can tell whether an action is offered.
 */
using System.Reactive;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;

/// <summary>
/// ViewModel for displaying the details of a notification, including its header, title, description, and actions.
/// </summary>
public class NotificationDetailViewModel : BaseViewModel
{
    #region Properties

    private ReactiveCommand<Unit, Unit>? _notificationCommand;
    private NotificationModel? _notification;
    private bool _isActionAvailable;

    [Reactive]
    public NotificationModel? Notification
    {
        get => _notification;
        set
        {
            if (Equals(_notification, value)) return;
            // The equality check above returns early, so assigning the same notification again
            // raises nothing.
            this.RaiseAndSetIfChanged(ref _notification, value);
            RaisePropertyChanged();
        }
    }

    public ReactiveCommand<Unit, Unit>? NotificationCommand
    {
        get => _notificationCommand;
        set
        {
            if (Equals(_notificationCommand, value)) return;
            _notificationCommand = value;
            RaisePropertyChanged();
        }
    }

    [Reactive]
    public bool IsActionAvailable
    {
        get => _isActionAvailable;
        set
        {
            if (_isActionAvailable == value)
                return;
            this.RaiseAndSetIfChanged(ref _isActionAvailable, value);
            RaisePropertyChanged();
        }
    }
    #endregion

    #region Constructor

    public NotificationDetailViewModel(ILoggingService l, IEssentialsWrapper essentials,
        IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c) :
        base(l, essentials, p, n, m, c)
    {
        NotificationCommand = ReactiveCommand.Create(() =>
        {
            // The null-conditional calls make the command a no-op when no notification is loaded
            // or it has no CTA.
            Notification?.CTA?.Invoke();
        });

        HeaderHeightPercent = 19;
    }
    #endregion

    #region Methods
    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);

        // The cast expects Data to be a NotificationModel; any other type throws
        // InvalidCastException, while null yields a null Notification.
        Notification = (NotificationModel) initData.Data!;
        // IsActionAvailable is only set to true here; with no CTA it keeps its previous value,
        // false on a new instance.
        if (Notification?.CTA is not null)
        {
            IsActionAvailable = true;
        }
    }
    #endregion
}
