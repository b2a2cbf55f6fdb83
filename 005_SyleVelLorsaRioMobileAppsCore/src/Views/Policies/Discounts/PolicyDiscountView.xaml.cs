/*
 * Builds the discount page's UI, then binds it to a view model fetched from the app's service
 * container.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Discounts;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Discounts;

public partial class PolicyDiscountView : BasePage<PolicyDiscountViewModel>
{
    public PolicyDiscountView()
    {
        InitializeComponent();

        // GetService returns null when the view model isn't registered, leaving the page unbound.
        var viewModel = App.Services.GetService<PolicyDiscountViewModel>();

        BindingContext = viewModel;
    }
}
