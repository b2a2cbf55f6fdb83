/*
 * Code-behind of the security settings page: it loads the XAML layout, then takes its
 * SecurityViewModel from the app's service container as binding context.
 */
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Security;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Security
{
    /// <summary>
    /// Written from SecurityViewModel, after SettingsView: Settings > Security.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SecurityView : BasePage<SecurityViewModel>
    {
        public SecurityView()
        {
            InitializeComponent();
            // GetService returns null when no SecurityViewModel is registered, leaving the page
            // without a binding context.
            BindingContext = App.Services.GetService<SecurityViewModel>();
        }
    }
}
