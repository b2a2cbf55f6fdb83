/*
 * Builds the payment store locator page, taking its view model from the app's service container
 * and binding it before the XAML controls are created.
 */
using Microsoft.Maui.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using Microsoft.Maui.Graphics;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments
{
    public partial class PaymentStoreLocatorView : BasePage<PaymentStoreLocatorViewModel>
    {
        public PaymentStoreLocatorView()
        {
            // GetService returns null when the view model is not registered.
            var viewModel = SyleVel.LorsaRio.Maui.App.Services.GetService<PaymentStoreLocatorViewModel>();
            BindingContext = viewModel;
            // Runs after BindingContext is set, so XAML bindings resolve against the view model as
            // controls load.
            InitializeComponent();
        }
    }
}
