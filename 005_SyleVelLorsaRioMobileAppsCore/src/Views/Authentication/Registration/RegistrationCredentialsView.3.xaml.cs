using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Registration;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RegistrationCredentialsView : BasePage<RegistrationCredentialsViewModel>
{
}
