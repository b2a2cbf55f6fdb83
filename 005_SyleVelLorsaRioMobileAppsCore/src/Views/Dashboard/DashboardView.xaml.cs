/*
 * Dashboard page that loads its XAML layout, then binds to a DashboardViewModel resolved from the
 * app's service container.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Dashboard;

public partial class DashboardView : BasePage<DashboardViewModel>
{
	public DashboardView()
	{
		InitializeComponent();		
		// GetService returns null if DashboardViewModel isn't registered, leaving the page
		// unbound.
		var viewmodel = App.Services.GetService<DashboardViewModel>();
		BindingContext = viewmodel;
	}
}
