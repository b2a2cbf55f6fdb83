/*
 * Shows the payment submission confirmation page, taking its view model from the app's service
 * container and binding it before the XAML loads.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

public partial class PaymentSubmissionConfirmationView : BasePage<PaymentSubmissionConfirmationViewModel>
{
	public PaymentSubmissionConfirmationView()
	{
		var model = App.Services.GetService<PaymentSubmissionConfirmationViewModel>();

		// Set before InitializeComponent, so XAML bindings resolve against this model as they are
		// created.
		BindingContext = model;

		InitializeComponent();
	}
}
