/*
 * Builds the app-status notification page from its XAML layout and binds it to the supplied view
 * model.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Views.Notifications
{
  public partial class GeneralAppStatusNotificationView : BasePage<global::SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications.GeneralAppStatusNotificationViewModel>
  {
    public GeneralAppStatusNotificationView(ViewModels.Notifications.GeneralAppStatusNotificationViewModel vm)
    {
      InitializeComponent();
      // Bindings declared in the XAML resolve against this view model.
      BindingContext = vm;
    }
  }
}
