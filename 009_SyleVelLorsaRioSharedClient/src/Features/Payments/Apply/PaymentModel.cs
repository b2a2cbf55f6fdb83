/*
 * Holds the state of one payment flow, which the view model saves to and reads from the session
 * between steps. Each property goes through SetProperty to raise change notifications, and none of
 * them validates.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply
{
	public class PaymentModel : BindableObject
	{
		#region Private Properties

		/// <summary>
		/// Nullable here, but SubmitPaymentAsync casts it to int, so it must be set before
		/// submitting.
		/// </summary>
		private int? _policyId;
		/// <summary>
		/// Null means no method is chosen; GetSavedPaymentMethodsAsync fills in a default only in
		/// that case, and a failed payment resets it to null.
		/// </summary>
		private PaymentMethodModel _method;
		private bool _isInReinstatementFlow;
		private bool _payToReinstate;
		private bool _isQuickPay;
		private decimal _amount;
		private decimal _endorsementDownPaymentAmount;
		/// <summary>
		/// A non-empty value routes the payment through the endorsement service and names the
		/// bundle that CommitAsync finishes.
		/// </summary>
		private string _bundleId;
		private int _quoteNumber;
		private int? _structureId;

		#endregion

		#region Public Properties

		public int? PolicyId { get => _policyId; set => SetProperty(ref _policyId, value); }
		public PaymentMethodModel Method { get => _method; set => SetProperty(ref _method, value); }
		public bool IsInReinstatementFlow { get => _isInReinstatementFlow; set => SetProperty(ref _isInReinstatementFlow, value); }
		public bool PayToReinstate { get => _payToReinstate; set => SetProperty(ref _payToReinstate, value); }
		public bool IsQuickPay { get => _isQuickPay; set => SetProperty(ref _isQuickPay, value); }
		public decimal Amount { get => _amount; set => SetProperty(ref _amount, value); }
		public decimal EndorsementDownPaymentAmount { get => _endorsementDownPaymentAmount; set => SetProperty(ref _endorsementDownPaymentAmount, value); }
		public string BundleId { get => _bundleId; set => SetProperty(ref _bundleId, value); }
		public int QuoteNumber { get => _quoteNumber; set => SetProperty(ref _quoteNumber, value); }
		public int? StructureId { get => _structureId; set => SetProperty(ref _structureId, value); }

		#endregion
	}
}
