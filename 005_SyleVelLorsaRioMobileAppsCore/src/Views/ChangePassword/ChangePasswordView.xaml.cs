/*
 * Change-password page that resolves its view model from the app's service container and hands it
 * to both XAML bindings and ReactiveUI.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ChangePassword;
using ReactiveUI;
using System.Reactive;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.Maui;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ChangePassword
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordView : BasePage<ChangePasswordViewModel>, IViewFor<ChangePasswordViewModel>, IActivatableView
    {
        public ChangePasswordView()
        {
            InitializeComponent();

            // GetService returns null if the type isn't registered, leaving both bindings null.
            var viewModel = App.Services.GetService<ChangePasswordViewModel>();
            BindingContext = viewModel;
            ViewModel = viewModel;
        }

        object? IViewFor.ViewModel
        {
            get => ViewModel;
            // Equal values return early, raising no change notification.
            set { if (Equals(ViewModel, value)) return; ViewModel = (ChangePasswordViewModel?)value; OnPropertyChanged(); }
        }
    }
}
