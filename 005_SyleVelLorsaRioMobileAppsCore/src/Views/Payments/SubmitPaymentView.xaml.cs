/*
 * Builds the payment submission page, taking its view model from App.Services and binding it
 * before the XAML loads.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

public partial class SubmitPaymentView : BasePage<SubmitPaymentViewModel>
{
	public SubmitPaymentView()
	{
		// GetService returns null when no SubmitPaymentViewModel is registered, leaving the page
		// unbound.
		var vm = App.Services.GetService<SubmitPaymentViewModel>();
		BindingContext = vm;
		InitializeComponent();
	}
}
