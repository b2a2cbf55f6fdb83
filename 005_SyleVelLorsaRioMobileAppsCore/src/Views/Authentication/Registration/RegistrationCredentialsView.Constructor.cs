/*
 * Gives the registration credentials page, a base page typed to its view model, a parameterless
 * constructor that builds its components.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Registration;

public partial class RegistrationCredentialsView : BasePage<RegistrationCredentialsViewModel>
{
        public RegistrationCredentialsView()
        {
                // Builds the page's declared elements, so any code that uses them must come after
                // this call.
                this.InitializeComponent();
        }
}
