/*
 * A page that loads its compiled XAML layout and uses the view model passed to its constructor as
 * its binding source.
 */
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.NewPassword;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.NewPassword;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NewPasswordView : BasePage<NewPasswordViewModel>
{
    public NewPasswordView(NewPasswordViewModel vm)
    {
        InitializeComponent();
        // XAML bindings on this page resolve against this view model instance.
        BindingContext = vm;
    }
}
