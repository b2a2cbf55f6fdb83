/*
 * Builds the registration page's XAML-defined controls, then sets the view model supplied to the
 * constructor as the page's binding context.
 */
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;


namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Registration;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RegistrationView : BasePage<RegistrationViewModel>
{
	public RegistrationView(RegistrationViewModel vm)
    {
        InitializeComponent();

        this.BindingContext = vm;
    }
}
