/*
 * Builds the email registration page from compiled XAML and binds it to the view model passed in.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.Views;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Registration;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RegisterEmailView : BasePage<RegisterEmailViewModel>
{
    public RegisterEmailView(RegisterEmailViewModel vm)
    {
        InitializeComponent();
        // The XAML's bindings resolve against this view model.
        BindingContext = vm;
    }
}
