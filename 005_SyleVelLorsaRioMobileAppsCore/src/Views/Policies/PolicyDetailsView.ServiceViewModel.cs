/*
 * Constructs the policy details page, binding it to itself and pulling its view model from the
 * app's service container.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyDetailsView : BasePage<PolicyDetailsViewModel>
{
    public PolicyDetailsView()
    {
        InitializeComponent();
        BindingContext = this;
        // GetService returns null if the view model isn't registered.
        viewModel = IPlatformApplication.Current!.Services.GetService<PolicyDetailsViewModel>();
    }
}
