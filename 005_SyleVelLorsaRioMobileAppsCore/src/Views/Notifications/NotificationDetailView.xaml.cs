/*
 * Notification detail page that loads its XAML layout, then binds it to the given view model.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Notifications;

public partial class NotificationDetailView : BasePage<NotificationDetailViewModel>
{
    public NotificationDetailView(NotificationDetailViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
