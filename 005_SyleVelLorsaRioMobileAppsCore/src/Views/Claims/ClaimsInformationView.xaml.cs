/*
 * Page code-behind that resolves its view model from the app's service container and exposes it as
 * both the binding context and ReactiveUI's untyped view model.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using ReactiveUI;
namespace SyleVel.LorsaRio.MobileApps.Core.Views.Claims;

public partial class ClaimsInformationView : BasePage<ViewModels.Claims.ClaimsInformationViewModel>, IViewFor<ViewModels.Claims.ClaimsInformationViewModel>
{
    object IViewFor.ViewModel
    {
        get => ViewModel;
        set
        {
            // An equal value returns early, so no change notification is raised.
            if (Equals(ViewModel, value))
                return;
            ViewModel = (ViewModels.Claims.ClaimsInformationViewModel)value;
            OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
        }
    }

    /// <summary>
    ///     Create a new instance of the view
    /// </summary>
    public ClaimsInformationView()
    {
        InitializeComponent();

        // GetService returns null if the type isn't registered, so both assignments below would be
        // null.
        var vm = App.Services.GetService<ViewModels.Claims.ClaimsInformationViewModel>();
        BindingContext = vm;
        ViewModel = vm;
    }    
}
