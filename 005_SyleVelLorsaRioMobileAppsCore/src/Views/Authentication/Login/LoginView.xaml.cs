using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Login;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LoginView : BasePage<LoginViewModel>
{
    public LoginView()
    {
        InitializeComponent();
        var vm = App.Services.GetService<LoginViewModel>();
        BindingContext = vm;

        App.SetTheme(this);
        Plugin.Maui.ScreenSecurity.ScreenSecurity.Default.ActivateScreenSecurityProtection(true, true, true);
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        ((LoginViewModel)BindingContext).OnResetScrollView = () => { MyScrollView.ScrollToAsync(0, 0, false); };
    }
    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();

        AddTintToMauiAndroidSwitch(SwitchRememberMe);
    }

    void AddTintToMauiAndroidSwitch(Switch SwitchToModify)
    {
#if ANDROID
        if (SwitchToModify is not null && SwitchToModify.Handler is not null)
        {
            ((global::Android.Widget.Switch)SwitchToModify.Handler.PlatformView).TrackTintList = new Android.Content.Res.ColorStateList(new int[][]
                                                                     {
                                                                     new int[]{global::Android.Resource.Attribute.StateChecked},
                                                                     new int[]{ -global::Android.Resource.Attribute.StateChecked }

                                                                     }, new int[]{
                                                                     Android.Graphics.Color.ParseColor("#0BB3B6"), Android.Graphics.Color.ParseColor("#0D3238") });
        }
#endif
    }
}
