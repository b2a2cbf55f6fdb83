/*
 * Builds the FAQ help page's XAML and binds it to a view model from the app's service container.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Faqs;
using SyleVel.LorsaRio.Maui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Faqs;

public partial class FaqsHelpView : BasePage<FaqsHelpViewModel>
{
    public FaqsHelpView()
    {
        InitializeComponent();

        // Returns null, not an exception, when the view model is unregistered, leaving the page
        // without a binding context.
        var vm = App.Services.GetService<FaqsHelpViewModel>();
        BindingContext = vm;
    }
}
