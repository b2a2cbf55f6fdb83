/*
 * Page that gets its view model from the app's service container and binds to it.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoadSideDropPNonHappyPathView : BasePage<RoadSideDropPNonHappyPathViewModel>
    {

        public RoadSideDropPNonHappyPathView()
        {
            var vm = App.Services.GetService<RoadSideDropPNonHappyPathViewModel>();
            // Setting the binding context before InitializeComponent means bindings created from
            // the XAML see the view model once the page builds.
            this.BindingContext = vm;
            InitializeComponent();

        }
    }


}
