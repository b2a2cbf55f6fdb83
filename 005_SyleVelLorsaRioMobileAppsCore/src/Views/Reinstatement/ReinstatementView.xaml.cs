/*
 * Builds the reinstatement page, takes its view model from the app's service container, and while
 * the page is active shows the outstanding-balance layout only when the view model reports an
 * outstanding balance.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;
using ReactiveUI;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Disposables;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Reinstatement;

public partial class ReinstatementView : BasePage<ReinstatementViewModel>, IViewFor<ReinstatementViewModel>, IViewFor, IActivatableView
{
    public ReinstatementView()
    {
        InitializeComponent();
        ReinstatementViewModel viewModel = App.Services.GetService<ReinstatementViewModel>();
        // The same instance serves XAML bindings and ReactiveUI bindings.
        BindingContext = viewModel;
        ViewModel = viewModel;
        this.WhenActivated(BindSubscriptions);
    }

    object ReactiveUI.IViewFor.ViewModel
    {
        get => ViewModel;
        set
        {
            // Setting the same instance again returns early, so no change notification is raised.
            if (Equals(ViewModel, value))
            {
                return;
            }

            ViewModel = (ReinstatementViewModel)value;
            OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
        }
    }

    private void BindSubscriptions(CompositeDisposable disposables)
    {
        // Disposed with the activation scope, so the binding stops when the page deactivates.
        this.OneWayBind(ViewModel, viewModel => viewModel.ReinstatementHasOutstandingBalance, view => view.OutstandingBalanceLayout.IsVisible)
            .DisposeWith(disposables);
    }
}
