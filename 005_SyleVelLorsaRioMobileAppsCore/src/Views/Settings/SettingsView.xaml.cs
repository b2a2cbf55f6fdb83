/*
 * Settings page that resolves its view model from the app's service container when constructed and
 * sets it as both the XAML binding context and the ReactiveUI view model.
 */
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Settings;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsView : BasePage<SettingsViewModel>, IViewFor
    {
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set
            {
                // Setting the same instance again skips the assignment and the change
                // notification.
                if (Equals(ViewModel, value))
                {
                    return;
                }

                // A non-null value of any other type throws InvalidCastException here.
                ViewModel = (SettingsViewModel)value;
                OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
            }
        }

        public SettingsView()
        {
            InitializeComponent();

            // GetService returns null if the type is unregistered, and that null is then assigned
            // to both properties.
            var viewModel = App.Services.GetService<SettingsViewModel>();

            BindingContext = viewModel;
            ViewModel = viewModel;
        }
    }
}
