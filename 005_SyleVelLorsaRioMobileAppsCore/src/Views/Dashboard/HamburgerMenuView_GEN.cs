/*
 * Code-behind for a compiled XAML page that resolves its view model from the app's service
 * provider when constructed, then sets it as both the XAML BindingContext and the ReactiveUI view
 * model.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Dashboard;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HamburgerMenuView : BasePage<ViewModels.Dashboard.HamburgerMenuViewModel>, IViewFor<ViewModels.Dashboard.HamburgerMenuViewModel>
{
    object IViewFor.ViewModel
    {
        get { return ViewModel; }
        set
        {
            // Equal values return early, so no change notification is raised.
            if (Equals(ViewModel, value)) return;
            // A value of another type throws InvalidCastException.
            ViewModel = (ViewModels.Dashboard.HamburgerMenuViewModel)value;
            OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
        }
    }

    public HamburgerMenuView()
    {
        InitializeComponent();
        // GetService returns null for an unregistered type, leaving both properties null.
        var viewModel = SyleVel.LorsaRio.Maui.App.Services.GetService<ViewModels.Dashboard.HamburgerMenuViewModel>();
        BindingContext = viewModel;
        ViewModel = viewModel;
    }
}
