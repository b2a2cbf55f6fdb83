/*
 * Lists the app's notifications and routes a tapped one either to the detail page or straight to
 * its CTA action. Init copies the notification service's current list into a new
 * ObservableCollection, replacing the empty one the constructor creates. The edit command flips
 * Editable for the view to bind to.
 */
using System.Reactive;
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;

/// <summary>
/// ViewModel for managing and displaying a list of notifications, including editing and viewing details.
/// </summary>
public class NotificationsViewModel : PolicyBaseViewModel
{
    #region Fields

    private ReactiveCommand<Unit, Unit>? _editNotificationsCommand;
    private ReactiveCommand<NotificationModel, Unit>? _notificationDetailCommand;
    private bool _editable;
    private ObservableCollection<NotificationModel>? _notifications;
    #endregion

    #region Properties

    [Reactive]
    public bool Editable
    {
        get => _editable;
        set
        {
            if (_editable == value)
                return;
            this.RaiseAndSetIfChanged(ref _editable, value);
            RaisePropertyChanged();
        }
    }

    [Reactive]
    public ObservableCollection<NotificationModel>? Notifications
    {
        get => _notifications;
        set
        {
            if (Equals(_notifications, value))
                return;
            this.RaiseAndSetIfChanged(ref _notifications, value);
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Command to toggle the editable state of notifications.
    /// </summary>
    public ReactiveCommand<Unit, Unit>? EditNotificationsCommand
    {
        get => _editNotificationsCommand;
        set
        {
            if (Equals(_editNotificationsCommand, value)) return;
            _editNotificationsCommand = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Command to navigate to the notification detail page.
    /// </summary>
    public ReactiveCommand<NotificationModel, Unit>? NotificationDetailCommand
    {
        get => _notificationDetailCommand;
        set
        {
            if (Equals(_notificationDetailCommand, value)) return;
            _notificationDetailCommand = value;
            RaisePropertyChanged();
        }
    }
    #endregion

    #region Constructor

    public NotificationsViewModel(ILoggingService l, IEssentialsWrapper essentials,
        IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) :
        base(l, essentials, p, n, m, c, idc)
    {
        // An empty collection until Init runs, so bound lists have something to enumerate before
        // data arrives.
        Notifications = new ObservableCollection<NotificationModel>();

        EditNotificationsCommand = ReactiveCommand.Create(() =>
        {
            // Each execution flips the flag: false to true, then back to false on the next tap.
            Editable = !Editable;
        });

        NotificationDetailCommand = ReactiveCommand.CreateFromTask<NotificationModel>(GoNotificationDetail);
    }
    #endregion

    #region Methods

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        // _notificationService comes from the base class; its Notifications are enumerated once by
        // ToList below.
        var notifications = _notificationService.Notifications;
        // ToList takes a snapshot, so later changes to the service's Notifications do not reach
        // this collection until Init runs again. The whole collection is replaced, not updated in
        // place.
        Notifications = new ObservableCollection<NotificationModel>(notifications.ToList());
    }

    private async Task GoNotificationDetail(NotificationModel notification)
    {
        // Three cases: a CTA with GoToDetail opens NotificationDetailViewModel with the
        // notification, a CTA without GoToDetail runs it here, and no CTA means the tap does
        // nothing.
        if (notification.CTA is not null && notification.GoToDetail)
        {
            await _navigationService.PushViewModel<NotificationDetailViewModel>(notification);
        }
        else if (notification.CTA is not null)
        {
            notification.CTA();
        }
    }

    private void ToggleEditable()
    {
        Editable = !Editable;
    }
    #endregion
}
