/*
 * Builds the claims page from its XAML, then fetches its view model from the app's service
 * container and binds it.
 */
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims;

using Microsoft.Maui.Controls;
using Microsoft.Extensions.DependencyInjection;
namespace SyleVel.LorsaRio.MobileApps.Core.Views.Claims;

public partial class ClaimsView : BasePage<ClaimsViewModel>
{
	public ClaimsView()
	{
		InitializeComponent();
		// GetService returns null if ClaimsViewModel isn't registered, leaving the page without a
		// binding context.
		var viewModel = App.Services.GetService<ClaimsViewModel>();
		BindingContext = viewModel;
	}
}
