using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using System.Reactive;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments
{
	/// <summary>
	/// Payment Base
	/// </summary>
	public class PaymentBaseViewModel : PolicyBaseViewModel
	{
		/// <summary>
		/// _pop up helper
		/// </summary>
		public readonly IPopUpHelper _popUpHelper;
		ReactiveCommand<Unit, Unit> _cancelPaymentCommand;

		/// <summary>
		/// Current policy
		/// </summary>
		public PolicyModel CurrentPolicy;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l"></param>
		/// <param name="essentials"></param>
		/// <param name="p"></param>
		/// <param name="n"></param>
		/// <param name="m"></param>
		/// <param name="c"></param>
		/// <param name="idc"></param>
		public PaymentBaseViewModel(ILoggingService l,
					  IEssentialsWrapper essentials,
					  IPopUpHelper p,
					  INavigationService n,
					  IMessagingCenterWrapper m,
					  IConnectivityChecks c,
					  IDCardService idc) : base(l, essentials, p, n, m, c, idc)
		{
			// Keeps its own reference to the popup helper so CancelPayment can show the
			// confirmation, even though the base also receives it.
			_popUpHelper = p;
			// Created in the constructor so the command exists before any view binds to it.
			CancelPaymentCommand = ReactiveCommand.CreateFromTask(CancelPayment);
		}
		/// <summary>
		/// Cancel Payment Command
		/// Asks for confirmation before cancelling the payment
		/// </summary>
		/// <returns></returns>
		public ReactiveCommand<Unit, Unit> CancelPaymentCommand
		{
			get => _cancelPaymentCommand;
			set
			{
				// Reassigning the same instance raises no property-changed notification.
				if (Equals(_cancelPaymentCommand, value))
				{
					return;
				}

				_cancelPaymentCommand = value;
				RaisePropertyChanged(nameof(CancelPaymentCommand));
			}
		}
		/// <summary>
		///  Confirm Cancel Switch
		/// </summary>
		/// <returns></returns>
		private async Task CancelPayment()
		{
			// Background taps can't close this popup, so the user must pick Yes or No. Yes runs
			// ClosePayment; No only hides the popup and stays on the payment.
			PopUpConfigModel poPupConfigModel = new()
			{
				Title = "Confirm Cancellation",
				Description = AppResources.PaymentNotCompletedMessage,
				ButtonMode = Constants.PopUpButtonMode.TwoButtons,
				AcceptAction = ClosePayment,
				AcceptButtonTitle = "Yes",
				DeclineAction = HidePopup,
				DeclineButtonTitle = "No",
				AllowBackgroundTapToClose = false
			};
			await _popUpHelper.ShowPopup(poPupConfigModel);
		}

		/// <summary>
		/// Close the payment
		/// </summary>
		private async void ClosePayment()
		{
			await FeatureManager.IsEnabledAsync("EnableAutomaticPayments");
			// The pop to the root (start) page is dispatched to the main thread because Shell
			// navigation touches the UI.
			await Microsoft.Maui.Controls.Device.InvokeOnMainThreadAsync(async () =>
			{
				_ = Shell.Current.Navigation.PopToRootAsync();
			});
			// The popup is hidden after the navigation has been dispatched.
			HidePopup();
		}
	}
}
