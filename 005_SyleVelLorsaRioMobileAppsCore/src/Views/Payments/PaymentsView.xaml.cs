/*
 * Shows the payments page: it resolves its view model from the app's service container and uses it
 * both as the XAML binding context and as the ReactiveUI view model. While the page is active, one
 * view-model flag controls whether the pay-now button and grid are visible.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments
{
    public partial class PaymentsView : BasePage<PaymentsViewModel>, IViewFor<PaymentsViewModel>
    {
        object IViewFor.ViewModel
        {
            get => ViewModel;
            set
            {
                // Assigning the same instance returns early, so no change notification is raised.
                if (Equals(ViewModel, value))
                {
                    return;
                }
                // A value that is not null and not a PaymentsViewModel throws InvalidCastException
                // here.
                ViewModel = (PaymentsViewModel)value;
                OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
            }
        }

        public PaymentsView()
        {
            InitializeComponent();
            PaymentsViewModel viewModel = App.Services.GetService<PaymentsViewModel>();
            BindingContext = viewModel;
            ViewModel = viewModel;
            // The bindings are created on each activation and disposed on deactivation.
            this.WhenActivated(disposableRegistration =>
            {
                this.OneWayBind(ViewModel, viewModel => viewModel.PaynowIsVisible, view => view.PayNowButton.IsVisible).DisposeWith(disposableRegistration);
                this.OneWayBind(ViewModel, viewModel => viewModel.PaynowIsVisible, view => view.PayNowGrid.IsVisible).DisposeWith(disposableRegistration);
            });
        }
    }
}
