/*
 * Builds the driver contact page, taking its view model from the app's service container and
 * setting it as binding context before the XAML loads.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.Maui;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

public partial class DriverContactInfoView : BasePage<DriverContactInfoViewModel>
{
    public DriverContactInfoView() : base()
    {
        // GetService returns null if no registration exists, leaving the page unbound.
        DriverContactInfoViewModel viewModel = App.Services.GetService<DriverContactInfoViewModel>();
        BindingContext = viewModel;

        InitializeComponent();
    }
}
