/*
 * A MAUI page that takes its view model from the app's service provider when constructed and hands
 * it to XAML bindings and to ReactiveUI's non-generic view model property.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactPreferences;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContactPreferences;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ContactPreferencesView : BasePage<ContactPreferencesViewModel>, IViewFor<ContactPreferencesViewModel>, IActivatableView
{
    object IViewFor.ViewModel
    {
        get => ViewModel;
        set
        {
            // Skips reassignment and change notification when the value equals the current view
            // model.
            if (Equals(ViewModel, value))
            {
                return;
            }

            // Throws if a non-null value is not a ContactPreferencesViewModel.
            ViewModel = (ContactPreferencesViewModel)value;
            OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
        }
    }

    public ContactPreferencesView()
    {
        InitializeComponent();
        // GetService returns null when the type is not registered.
        ContactPreferencesViewModel viewModel = App.Services.GetService<ContactPreferencesViewModel>();
        BindingContext = viewModel;
        this.ViewModel = viewModel;
    }
}
