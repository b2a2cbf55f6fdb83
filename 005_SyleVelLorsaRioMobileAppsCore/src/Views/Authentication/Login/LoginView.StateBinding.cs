/*
 * Builds the login page around its view model and, each time the page is activated, sets its
 * background colour from a resource key and binds the view model's page state onto the page's
 * state flag. The binding is tied to the activation's disposables, so it ends when the page
 * deactivates.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Login;

using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Utilities;
using SyleVel.LorsaRio.MobileApps.Core.Utilities.CacheManagement;
using SyleVel.LorsaRio.MobileApps.Core.Utilities.Security;
using SyleVel.LorsaRio.MobileApps.Core.Utilities.ServiceClients;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using CommunityToolkit.Maui.Layouts;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using SyleVel.LorsaRio.Shared.Models.Api;
using SyleVel.LorsaRio.MobileApps.Core.Resources.Strings;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using System.Reactive.Disposables;
using ReactiveUI;
using ReactiveUI.Maui;

// ReSharper disable once InconsistentNaming

/// <summary>
/// User Log in page.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LoginView
{
	/// <summary>
	/// Initializes a new instance of the <see cref="LoginView"/> class.
	/// </summary>
	/// <param name="viewModel">LoginViewModel.</param>
	public LoginView(LoginViewModel viewModel)
        : base(viewModel)
    {
        // Must run first so the XAML-named LoginPage element exists before the activation block
        // uses it.
        this.InitializeComponent();

        this.WhenActivated(disposables =>
        {
            this.LoginPage.BackgroundColor = ResourceHelper.GetResourceColorByKey("DefaultBackgroundColor3");
            // One-way, so PageState changes reach StateFlag but StateFlag changes never flow back.
            this.OneWayBind(this.ViewModel, vm => vm.PageState, v => v.LoginPage.StateFlag).DisposeWith(disposables);
        });
    }
}
