/*
 * Connects the automatic payments page's controls to its view model with ReactiveUI bindings. The
 * bindings cover button visibility, page state, loading text, header settings, billing amounts and
 * dates, and commands. They are created each time the page activates and released through the
 * activation's disposable registration.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using Microsoft.Maui.Controls.Xaml;
using ReactiveUI;
using System.Reactive.Disposables;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AutomaticPaymentsView : BasePage<AutomaticPaymentsViewModel>
{
    public AutomaticPaymentsView()
    {
        // The lambda runs when the page activates, not during construction. So the named controls
        // set up by InitializeComponent below already exist when the bindings reach them.
        this.WhenActivated(disposableRegistration =>
        {
            // Each of these three one-way bindings shows or hides a button directly from a
            // view-model flag.
            this.OneWayBind(ViewModel, viewModel => viewModel.PaynowIsVisible, view => view.PayNowButton.IsVisible)
                .DisposeWith(disposableRegistration);

            this.OneWayBind(ViewModel, viewModel => viewModel.EnrollNowIsVisible, view => view.EnrollAutomaticButton.IsVisible)
                .DisposeWith(disposableRegistration);

            this.OneWayBind(ViewModel, viewModel => viewModel.ManageEnrollIsVisible, view => view.ManageEnrollAutomaticButton.IsVisible)
                .DisposeWith(disposableRegistration);

            // This two-way binding lets either the view model or the state view change the current
            // layout state, and the other side follows.
            this.Bind(ViewModel, viewModel => viewModel.PageState, view => view.LayoutStateView.CurrentState)
                .DisposeWith(disposableRegistration);

            // Binding this two-way also copies any text set on the loading indicator back into the
            // view model.
            this.Bind(ViewModel, viewModel => viewModel.LoadingText, view => view.PageLoadingIndicator.Text)
                .DisposeWith(disposableRegistration);

            // The retry button runs the view model's retry command.
            this.OneWayBind(ViewModel, viewModel => viewModel.PageRetryCommand,
                                view => view.RetryButton.Command)
                .DisposeWith(disposableRegistration);

            this.Bind(ViewModel, viewModel => viewModel.PageState, view => view.LayoutStateView.CurrentState)
                .DisposeWith(disposableRegistration);

            // The notification count is written into the header's counter label as text.
            this.OneWayBind(ViewModel, viewModel => viewModel.NotificationCount,
                    view => view.NotificationCounterLabel.Text)
                .DisposeWith(disposableRegistration);

            this.OneWayBind(ViewModel, viewModel => viewModel.DefaultHeaderHeight,
                    view => view.HomeHeaderView.HeightRequest)
                .DisposeWith(disposableRegistration);

            this.OneWayBind(ViewModel, viewModel => viewModel.IsBackButtonVisible,
                    view => view.HomeHeaderView.IsBackButtonVisible)
                .DisposeWith(disposableRegistration);

            this.OneWayBind(ViewModel, viewModel => viewModel.ShowNotificationsBell,
                    view => view.HomeHeaderView.IsNotificationsBellVisible)
                .DisposeWith(disposableRegistration);

            // The border around the remove-auto-pay area is visible only while this completion
            // flag is true.
            this.OneWayBind(ViewModel, viewModel => viewModel.IsRemoveAutoPayCompleted,
                    view => view.RemoveAutoPayBorder.IsVisible)
                .DisposeWith(disposableRegistration);

            // N2 gives two decimals with group separators, so 1234.5 shows as "$1,234.50" under an
            // en-US culture. The null-forgiving operator only silences the compiler's nullable
            // warning.
            this.OneWayBind(ViewModel, viewModel => viewModel.AutoPayBillingDetails!.TotalPremiumAmount,
                    view => view.TotalLabel.Text,
                    totalPremiumAmount => $"${totalPremiumAmount:N2}")
                .DisposeWith(disposableRegistration);

            this.OneWayBind(ViewModel, viewModel => viewModel.AutoPayBillingDetails!.RemainingBalance,
                    view => view.RemainingBalanceLabel.Text,
                    remainingBalance => $"${remainingBalance:N2}")
                .DisposeWith(disposableRegistration);

            this.OneWayBind(ViewModel, viewModel => viewModel.EfectiveDate,
                    view => view.EffectiveDateLabel.Text)
                .DisposeWith(disposableRegistration);

            this.OneWayBind(ViewModel, viewModel => viewModel.AutoPayBillingDetails!.AmountDue,
                    view => view.NextPayment.Text,
                    nextPaymentAmount => $"${nextPaymentAmount:N2}")
                .DisposeWith(disposableRegistration);

            // A due date of 3 July 2025 becomes "07/03/2025".
            this.OneWayBind(ViewModel, viewModel => viewModel.AutoPayBillingDetails!.AmountDueDate,
                    view => view.NextPaymentDate.Text,
                    nextPaymentDate => $"{nextPaymentDate:MM/dd/yyyy}")
                .DisposeWith(disposableRegistration);

            this.OneWayBind(ViewModel, viewModel => viewModel.PayNowCommand,
                    view => view.PayNowButton.Command)
                .DisposeWith(disposableRegistration);
        });

        // Loads the page's XAML, which creates the named controls the bindings use.
        InitializeComponent();
    }
}
