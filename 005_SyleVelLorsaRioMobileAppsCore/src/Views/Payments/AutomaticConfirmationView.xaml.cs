/*
 * Builds a view whose binding context is a view model resolved from the app's service container,
 * assigned before the XAML is loaded.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

public partial class AutomaticConfirmationView
{
    public AutomaticConfirmationView()
    {
        var vm = App.Services.GetService<AutomaticConfirmationViewModel>();
        // Assigned before InitializeComponent, so bindings declared in XAML see this context from
        // creation; GetService yields null if unregistered.
        BindingContext = vm;

        InitializeComponent();
    }
}
