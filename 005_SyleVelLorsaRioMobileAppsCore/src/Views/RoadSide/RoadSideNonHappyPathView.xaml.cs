/*
 * Code-behind for a compiled XAML page that takes its view model from the app's service container
 * and binds to it before loading its markup.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide
{
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Maui.Controls.Xaml;
    using SyleVel.LorsaRio.MobileApps.Core.Resources;
    using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
    using SyleVel.LorsaRio.Maui;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoadSideNonHappyPathView : BasePage<RoadSideNonHappyPathViewModel>
    {
        public RoadSideNonHappyPathView()
        {
            // GetService returns null if the view model isn't registered, leaving the page without
            // a binding context.
            var viewModel = App.Services.GetService<RoadSideNonHappyPathViewModel>();
            BindingContext = viewModel;
            
            // Runs after BindingContext is set, so the markup's bindings attach to the view model
            // as they are built.
            this.InitializeComponent();
        }
    }
}
