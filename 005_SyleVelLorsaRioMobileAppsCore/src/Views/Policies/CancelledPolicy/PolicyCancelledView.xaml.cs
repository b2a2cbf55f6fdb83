/*
 * Code-behind for a compiled XAML page that builds its controls, then binds them to a view model
 * taken from the app's service container.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.CancelledPolicy;
using SyleVel.LorsaRio.Maui;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using Microsoft.Extensions.DependencyInjection;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.CancelledPolicy;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyCancelledView : BasePage<PolicyCancelledViewModel>
{
  public PolicyCancelledView()
  {
    InitializeComponent();
    // GetService returns null instead of throwing when the view model is not registered, leaving
    // the page without a binding context.
    var viewModel = SyleVel.LorsaRio.Maui.App.Services.GetService<PolicyCancelledViewModel>();
    BindingContext = viewModel;
  }
}
