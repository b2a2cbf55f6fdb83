/*
 * Builds the page from compiled XAML, then resolves one view model from the app's service
 * container and uses it as both binding context and ReactiveUI view model.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Hosting;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactUs;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using ReactiveUI;
using Microsoft.Extensions.DependencyInjection;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContactUs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactUsView : BasePage<ContactUsViewModel>, IViewFor<ContactUsViewModel>
    {
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // Returning early on an equal value skips a redundant assignment and change
            // notification.
            set { if (Equals(ViewModel, value)) return;
                // The cast throws for a non-null value of another type.
                ViewModel = (ContactUsViewModel)value;
                OnPropertyChanged("ReactiveUI.IViewFor.ViewModel"); }
        }

        public ContactUsView() : base()
        {
            InitializeComponent();

            // GetService returns null if the type is unregistered, leaving both contexts null.
            var _viewModel = SyleVel.LorsaRio.Maui.App.Services.GetService<ContactUsViewModel>();
            this.BindingContext = _viewModel;
            this.ViewModel = _viewModel;

        }
    }
}
