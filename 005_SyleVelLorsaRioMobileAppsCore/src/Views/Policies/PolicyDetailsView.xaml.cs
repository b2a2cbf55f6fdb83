namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies;

using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using ViewModels.Policies;

/// <summary>
/// Represents the <see cref="PolicyDetailsView"/>.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyDetailsView : BasePage<PolicyDetailsViewModel>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PolicyDetailsView"/> class.
    /// </summary>
    public PolicyDetailsView()
    {
        // Builds the XAML elements first, so their bindings resolve once the context is set.
        this.InitializeComponent();
        // GetService returns null when the view model is not registered, leaving the page unbound;
        // the container decides whether each page gets a new or shared instance.
        var viewModel = App.Services.GetService<PolicyDetailsViewModel>();
        this.BindingContext = viewModel;
    }
}
