/*
 * Builds the policy document page and binds it to a view model taken from the app's service
 * container.
 */
using CommunityToolkit.Maui.Layouts;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Documents;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Documents;

public partial class PolicyDocumentView : BasePage<PolicyDocumentViewModel>
{
	public PolicyDocumentView()
	{
		InitializeComponent();

		// GetService returns null when this view model is not registered, which leaves the page
		// with nothing to bind.
		var viewModel = App.Services.GetService<PolicyDocumentViewModel>();

		BindingContext = viewModel;
	}
}
