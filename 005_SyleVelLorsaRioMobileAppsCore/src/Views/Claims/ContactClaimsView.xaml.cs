/*
 * Page that resolves its view model from the app's service container and exposes it to XAML
 * bindings and, untyped, to ReactiveUI.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Claims;

public partial class ContactClaimsView : BasePage<ContactClaimsViewModel>, IViewFor<ContactClaimsViewModel>
{
    object IViewFor.ViewModel
    {
        get => ViewModel;
        set
        {
            // Skips reassignment and the change notification when the same view model is set
            // again.
            if (Equals(ViewModel, value))
            {
                return;
            }

            ViewModel = (ContactClaimsViewModel)value;
            OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
        }
    }

    public ContactClaimsView()
    {
        InitializeComponent();

        var viewModel = Maui.App.Services.GetService<ContactClaimsViewModel>();

        BindingContext = viewModel;
        ViewModel = viewModel;
    }
}
