/*
 * Builds the page's XAML layout, then binds it to the view model handed in when the page is
 * constructed.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.ForgotPassword;

public partial class ForgotPasswordView_UserId : BasePage<ForgotPasswordViewModel_UserId>
{
	public ForgotPasswordView_UserId(ForgotPasswordViewModel_UserId vm)
	{
		InitializeComponent();
		// The supplied view model becomes the data source for this page's bindings.
		BindingContext = vm;
	}
}
