/*
 * Code-behind for a MAUI page that takes its view model from the app's service container and gives
 * it to both data binding and ReactiveUI.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Reinstatement;

public partial class ReinstatementNoLossView : BasePage<ReinstatementNoLossViewModel>, IViewFor<ReinstatementNoLossViewModel>
{

    object? IViewFor.ViewModel
            {
        get => ViewModel;
        set
        {
            // Setting the same view model again does nothing and raises no change notification.
            if (Equals(ViewModel, value))
            {
                return;
            }

            // The cast throws if value is any other type.
            ViewModel = (ReinstatementNoLossViewModel)value!;
            OnPropertyChanged();
        }
    }

    public ReinstatementNoLossView()
	{
		InitializeComponent();

		// GetService returns null when the view model is not registered.
		var vm = App.Services.GetService<ReinstatementNoLossViewModel>();

		BindingContext = vm;
		ViewModel = vm;
	}
}
