/*
 * Builds the login page, binds it to a LoginViewModel from the app's service container, applies
 * the theme and turns on screen protection.
 */
using CommunityToolkit.Maui.Converters;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using Plugin.Maui.ScreenSecurity;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Login;

public partial class LoginView_JALTARIX : BasePage<LoginViewModel>
{
    public LoginView_JALTARIX()
    {        
        InitializeComponent();
        // Assigning BindingContext here triggers OnBindingContextChanged, which hooks up the
        // scroll reset.
        BindingContext = App.Services.GetService<LoginViewModel>();

        App.SetTheme(this);

        // Blocks screenshots, recording and the app-switcher preview.
        ScreenSecurity.Default.ActivateScreenSecurityProtection(
            screenshotProtection: true,
            appSwitchProtection: true,
            recordProtection: true
        );
    }

    /// <summary>
    /// Each new view model gets a callback that scrolls MyScrollView to the top without animation;
    /// the cast requires a LoginViewModel.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        ((LoginViewModel)BindingContext).OnResetScrollView = () => MyScrollView.ScrollToAsync(0, 0, false);
    }
}
