/*
 * Builds the coverage disclaimer page from XAML and binds it to a view model taken from the app's
 * service container.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

public partial class CoverageDisclaimerView : BasePage<CoverageDisclaimerViewModel>
{
    public CoverageDisclaimerView()
    {
        InitializeComponent();
        // GetService returns null when the view model is not registered.
        BindingContext = SyleVel.LorsaRio.Maui.App.Services.GetService<CoverageDisclaimerViewModel>();
    }
}
