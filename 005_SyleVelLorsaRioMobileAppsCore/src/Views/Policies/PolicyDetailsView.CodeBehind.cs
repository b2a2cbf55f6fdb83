/*
 * Declares a compiled-XAML page tied to PolicyDetailsViewModel through BasePage; its constructor
 * only loads the markup.
 */
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.Models;
using SyleVel.LorsaRio.MobileApps.Core.Navigation;
using SyleVel.LorsaRio.MobileApps.Core.Views.Pages;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyDetailsView : BasePage<PolicyDetailsViewModel>
{
	public PolicyDetailsView()
	{
		// Builds the controls declared in the page's XAML; without this call the page shows
		// nothing.
		InitializeComponent();
	}
}
