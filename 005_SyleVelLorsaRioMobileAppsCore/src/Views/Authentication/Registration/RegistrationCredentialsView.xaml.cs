/*
 * MAUI page that builds its XAML controls, then binds them to the view model passed into its
 * constructor.
 */
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Registration;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RegistrationCredentialsView : BasePage<RegistrationCredentialsViewModel>
{
    public RegistrationCredentialsView(RegistrationCredentialsViewModel vm)
    {
        InitializeComponent();

        // Bindings declared in the XAML resolve against this injected view model.
        BindingContext = vm;
    }
}
