using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Notifications;
///<summary>
///Customer notification list view
///</summary>
public partial class NotificationsView : BasePage<NotificationsViewModel>
{
    ///<summary>
    ///Customer notification list view constructor
    ///</summary>
    public NotificationsView(NotificationsViewModel vm)
    {
        InitializeComponent();
        // The XAML bindings, including each entry's tap command reached through NotificationsPage,
        // resolve against this view model.
        BindingContext = vm;
    }
}
