/*
 * Resolves the page's view model from the app's service container, uses it as the binding context,
 * and exposes it through ReactiveUI's untyped view-model property.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.Maui;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RoadSideSafeLocationPageView : BasePage<RoadSideSafeLocationPageViewModel>, IViewFor<RoadSideSafeLocationPageViewModel>
{
    #region IViewFor
    object? IViewFor.ViewModel
    {
        get => ViewModel;
        set
        {
            // Equal values return early, so no cast or change notification happens.
            if (Equals(ViewModel, value)) return;
            ViewModel = (RoadSideSafeLocationPageViewModel?)value;
            OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
        }
    }
    #endregion

    public RoadSideSafeLocationPageView()
    {
        RoadSideSafeLocationPageViewModel viewModel = App.Services.GetService<RoadSideSafeLocationPageViewModel>()!;
        // Set before InitializeComponent, so the XAML bindings created there already have their
        // source.
        BindingContext = viewModel;
        InitializeComponent();
        ViewModel = viewModel;
    }
}
