using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.ForgotPassword;

/// <summary>
/// Defines the <see cref="ForgotPasswordView" />
/// </summary>
public partial class ForgotPasswordView : BasePage<ForgotPasswordViewModel>
{

    /// <summary>
    /// Initializes a new instance of the <see cref="ForgotPasswordView"/> class.
    /// </summary>
    /// <param name="vm">The vm<see cref="ForgotPasswordViewModel"/></param>
    public ForgotPasswordView(ForgotPasswordViewModel vm)
    {

        // Builds the XAML-declared controls first, so the bindings they declare exist when the
        // binding context is assigned below.
        InitializeComponent();
        // The view model is injected rather than created here, so the page's data and reset
        // actions all come from the caller's instance.
        BindingContext = vm;

    }


}
