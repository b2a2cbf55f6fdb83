/*
 * Drives a multi-step payment flow by keeping one PaymentModel in the session under
 * "PaymentState". InitializeAsync restores or creates that model and loads related policy data.
 * The amount, reinstatement and payment-method steps then fill the model in and persist it through
 * SaveStateAsync, so each later step reads the same state. SubmitPaymentAsync first commits an
 * endorsement bundle when needed and rechecks whether the policy is cancelled. It then applies the
 * payment, and on failure it stores the messages under "PaymentErrors" so the next InitializeAsync
 * shows them on the earlier step. IsBusy keeps most entry points from running twice at once.
 */
using System.Collections.ObjectModel;
using Microsoft.Extensions.Logging;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Endorsements;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Terms;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Resources;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply
{
	public class ApplyPaymentViewModel(
		StateManagerContainer stateManagerContainer,
        IApplyPaymentService applyPaymentService,
		IPaymentMethodsService paymentMethodsService,
		IServiceOrchestrator serviceOrchestrator,
		IReinstatementDetailsService reinstatementDetailsService,
		IGenerateDocumentService generateDocumentService,
		IPaymentScheduleService paymentScheduleService,
		IEndorsementService endorsementService
	) : BaseViewModel, IApplyPaymentViewModel
	{
		#region Constructor

		protected readonly IApplyPaymentService _applyPaymentService = applyPaymentService;
		protected readonly IPaymentMethodsService _paymentMethodsService = paymentMethodsService;
		protected readonly IPaymentScheduleService _paymentScheduleService = paymentScheduleService;
		protected readonly IReinstatementDetailsService _reinstatementDetailsService = reinstatementDetailsService;
		protected readonly StateManagerContainer _stateManagerContainer = stateManagerContainer;
		protected readonly IServiceOrchestrator _serviceOrchestrator = serviceOrchestrator;
		protected readonly IGenerateDocumentService _generateDocumentService = generateDocumentService;
		protected readonly IEndorsementService _endorsementService = endorsementService;

		#endregion

		#region Properties

		public PaymentAmountModel AmountModel { get; set; } = new();
		public ReinstatementAmountModel ReinstatementAmountModel { get; set; } = new();
		public PaymentModel PaymentState { get; set; }
		public ReinstatementDetailsModel ReinstatementDetails { get; set; }
		public ObservableCollection<PaymentMethodModel> PaymentMethods { get; set; }
		public ScheduledInstallmentModel NextInstallment { get; set; }
		public string? ConfirmationNumber { get; set; }
		public Stream PDF { get; set; }
		public BillingSummaryBundleInfo EndorsementBillingSummary { get; set; }

		public bool IsEndorsementPaymentFlow { get; set; } = false;

		/// <summary>
		/// Set only by CommitAsync and never written to the session, so a new view model instance
		/// starts with it false and would commit again.
		/// </summary>
		private bool _commitSucceeded;

		/// <summary>
		/// A null PaymentMethods compares as false here, so the cap only applies once saved methods
		/// are loaded and number two or more.
		/// </summary>
		public bool HasMaxSavedPaymentMethods => PaymentMethods?.Count >= 2;

		#endregion
		/// <summary>
		/// Session state wins over the arguments: when "PaymentState" already exists, policyId and
		/// isQuickPay are ignored. ClearPaymentState must run first for the arguments to take
		/// effect.
		/// </summary>
		public async Task InitializeAsync(int? policyId = null, bool isQuickPay = false)
		{
			if (await _stateManagerContainer.Session.HasKeyAsync("PaymentState"))
			{
				PaymentState = await _stateManagerContainer.Session.GetAsync<PaymentModel>("PaymentState");
			}
			else
			{
				PaymentState = new PaymentModel()
				{
					PolicyId = policyId,
					IsQuickPay = isQuickPay
				};
			}

			// Restore any errors from previous step
			if (await _stateManagerContainer.Session.HasKeyAsync("PaymentErrors"))
			{
				// The key is deleted right after reading, so restored errors are shown once only.
				Messages = await _stateManagerContainer.Session.GetAsync<ObservableCollection<string>>("PaymentErrors");
				await _stateManagerContainer.Session.DeleteAsync("PaymentErrors");
			}

			IPolicy policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
			// IF POLICY IS CANCELLED, GET REINSTATEMENT DETAILS
			if (policy.Flags.IsCancelled)
			{
				// Reinstatement details are fetched only for a cancelled policy; a failed request
				// leaves ReinstatementDetails at its previous value.
				ValueResponse<ReinstatementDetailsModel> reinstatementDetailsResponse = await _reinstatementDetailsService.GetReinstatementDetailsAsync(policy.PolicyNumber);
				if (reinstatementDetailsResponse.Successful)
				{
					ReinstatementDetails = reinstatementDetailsResponse.Value;
				}
			}

			{
				// A null CanChangeAutoPay flag counts as false, so the schedule is not requested.
				if (policy.Flags.CanChangeAutoPay.GetValueOrDefault())
				{
					var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
					ListResponse<ScheduledInstallmentModel > scheduleResponse = await _paymentScheduleService.GetPaymentScheduleAsync(policy, user.UserName, "");
					if (scheduleResponse.Successful)
					{
						// Takes the first installment in service order whose BillDate is today or
						// later. For example, with bill dates of yesterday and in five days, the
						// five-day one is picked; null if none qualifies.
						NextInstallment = scheduleResponse.Items.FirstOrDefault(i => i.BillDate >= DateTime.Today);
					}
				}
			}
		}

		public async Task<bool> GetSavedPaymentMethodsAsync()
		{
			IPolicy policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
			var paymentResults = await _paymentMethodsService.GetSavedPaymentMethodsAsync(policy.PolicyNumber);
			if (paymentResults.Successful)
			{
				// Unless eCheck is explicitly allowed (null counts as not allowed), only methods
				// of type "card" are kept, compared ignoring case. For example, types "Card" and
				// "ach" leave just "Card".
				PaymentMethods = new ObservableCollection<PaymentMethodModel>(policy.Flags.IsECheckPaymentAllowed != true ? paymentResults.Items.Where(m => m.Type.Equals("card", StringComparison.OrdinalIgnoreCase)) : paymentResults.Items);

				var validMethods = PaymentMethods.Where(method => method.IsExpired != true).ToList();
				// A default is chosen only when the state has no method yet. It prefers a
				// non-expired method flagged SetAsDefault and otherwise takes the last non-expired
				// one; an IsExpired of null counts as valid.
				if (PaymentState.Method == null && validMethods.Count > 0)
				{
					PaymentState.Method = 
						validMethods.Where(method => method.SetAsDefault).FirstOrDefault() ??
						validMethods.LastOrDefault();
				}
			}
			else
			{
				// On failure PaymentMethods keeps its previous contents and only the messages
				// change.
				Messages = new ObservableCollection<string>(paymentResults.Messages);
			}
			return paymentResults.Successful;
		}

		public async Task<bool> SubmitNewPaymentMethodAsync()
		{
			if (IsBusy) { return false; }
			IsBusy = true;

			if (HasMaxSavedPaymentMethods)
			{
				// Past the cap the new method is still used for this payment but is flagged not to
				// be saved.
				PaymentState.Method.SavePaymentMethod = false;
			}

			// Mask account number for payment method
			PaymentState.Method.LastFourDigits = PaymentState.Method.Type == "card" ?
				PaymentState.Method.CardNumber[^4..] :
				PaymentState.Method.AccountNumber[^4..];

			// The mask above keeps the last four characters, so "123456789" becomes "6789". The
			// type test is an exact, case-sensitive match on "card", and any other type uses
			// AccountNumber.
			await SaveStateAsync();
			return true;
		}

		public async Task<bool> DeleteSavedPaymentMethodAsync(PaymentMethodModel paymentMethod)
		{
			if (IsBusy) { return false; }
			IsBusy = true;

			IPolicy policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
			GenericResponse response = await _paymentMethodsService.DeleteSavedPaymentMethodAsync(policy, paymentMethod);
			if (response.Successful)
			{
				// Remove matches by equality on the passed instance, so the local list shrinks
				// only after the service confirms the delete.
				PaymentMethods.Remove(paymentMethod);
			}
			else
			{
				Messages = new(response.Messages);
			}

			IsBusy = false;
			return response.Successful;
		}

		public async Task SubmitAmountAsync()
		{
			if (IsBusy) { return; }
			IsBusy = true;

			// Copies the form values into the session state; the next step reads them from there,
			// not from AmountModel.
			PaymentState.EndorsementDownPaymentAmount = AmountModel.EndorsementDownPayment;
			PaymentState.Amount = AmountModel.Amount;

			await SaveStateAsync();
		}

		public async Task SubmitReinstatementAmountAsync()
		{
			if (IsBusy) { return; }
			IsBusy = true;

			PaymentState.IsInReinstatementFlow = true;
			PaymentState.PayToReinstate = ReinstatementAmountModel.PayToReinstate;
			// With PayToReinstate the amount due to reinstate is charged, otherwise the
			// outstanding balance, defaulting to 0 when null. For example, with 250 due and a 900
			// balance, this gives 250 or 900.
			PaymentState.Amount = 
				PaymentState.PayToReinstate ?
				ReinstatementDetails.AmountDueToReinstate.Value :
				ReinstatementDetails.OutstandingBalance.GetValueOrDefault();

			await SaveStateAsync();
		}

		/// <summary>
		/// Returns success and the confirmation number. A busy call returns (false, "") and a
		/// failed commit returns (false, null).
		/// </summary>
		public async Task<(bool, string?)> SubmitPaymentAsync()
		{
			if (IsBusy) { return (false, ""); }
			IsBusy = true;

			// The endorsement bundle is committed once before the payment is applied, so a retry
			// after a declined payment does not commit again; a failed commit sets Messages and the
			// payment is not applied.
			if (IsEndorsementPaymentFlow && !_commitSucceeded)
			{
				await CommitAsync();
				if (!_commitSucceeded)
				{
					IsBusy = false;
					// Errors are stored so the earlier step's InitializeAsync can show them.
					await _stateManagerContainer.Session.SetAsync("PaymentErrors", Messages);
					return (false, null);
				}
			}

			// Refresh the policy data before doing the payment so we know if it is cancelled
			await _serviceOrchestrator.RefreshPolicyDataById((int)PaymentState.PolicyId);

			var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
			var terms = await _stateManagerContainer.Session.GetAsync<List<PolicyTermModel>>("Terms");
			var term = terms.Find(t => t.PolicyId == PaymentState.PolicyId);
			// Needs the session "Terms" list to hold an entry for PaymentState.PolicyId. The
			// policy is read back from the session entry that the refresh above updates.
			var policy = await _stateManagerContainer.Session.GetAsync<IPolicy>(StateKey.Policy(term!.PolicyNumber, term.PolicyTerm));
			ValueResponse<string> response;

			// PREVENT PAYMENT IF POLICY WAS RECENTLY CANCELED. MORE RECENT DATA IS AVAILABLE FROM CALLING THE POLICY
			if (policy.Flags.IsCancelled && !PaymentState.IsInReinstatementFlow)
			{
				// The cancelled check is skipped in the reinstatement flow, since paying a
				// cancelled policy is that flow's purpose.
				response = new ValueResponse<string>()
				{
					Successful = false,
					Messages = { SharedStrings.Get("Error:PolicyCanceledBeforePayment") }
				};
			}
			else
			{
				// Submit the payment
				if (!string.IsNullOrEmpty(PaymentState.BundleId))
				{
				// A non-empty BundleId sends the payment down the endorsement path.
				response = await _applyPaymentService.ApplyEndorsementPaymentAsync(user, policy, PaymentState);
				}
				else
				{
				response = await _applyPaymentService.ApplyPaymentAsync(user, policy, PaymentState);
			}
			}

			// IsBusy doubles as the success result. After a success it stays true, which blocks
			// further guarded calls on this instance.
			IsBusy = response.Successful;

			// Restore messages to previous step
			Messages = new ObservableCollection<string>(response.Messages);
			ConfirmationNumber = response.Value;

			// Save any errors when returning to previous step
			if (!response.Successful)
			{
				// The chosen method is cleared before saving, so GetSavedPaymentMethodsAsync picks
				// a default again when the user goes back.
				PaymentState.Method = null;
				await SaveStateAsync();
				await _stateManagerContainer.Session.SetAsync("PaymentErrors", Messages);
			}

			// CLEAR ALL AND REFRESH THE POLICY DATA SO WE KNOW THE CHANGES IN THE BILLING ACCOUNT INFO SO THAT
			// THE COST MODEL CAN BE REFRESHED
			await _serviceOrchestrator.PopulatePolicyData();
			// Billing and mortgage data are refreshed after both success and failure, using the
			// policy read before the payment.
			await _serviceOrchestrator.RefreshBillingDataById(policy.PolicyId);
			await _serviceOrchestrator.RefreshMortgageBillStructuresById(policy.PolicyId);
			return (IsBusy, response.Value);
		}

		public async Task SaveStateAsync()
		{
			await _stateManagerContainer.Session.SetAsync("PaymentState", PaymentState);
		}

		/// <summary>
		/// Removes both flow keys, so a later InitializeAsync builds fresh state from its
		/// arguments.
		/// </summary>
		public async Task ClearPaymentState()
		{
			await _stateManagerContainer.Session.DeleteAsync("PaymentState");
			await _stateManagerContainer.Session.DeleteAsync("PaymentErrors");
		}

		public async Task<(bool, MemoryStream)> GenerateDocumentFromAPI(string Company, string ConfirmationNumber)
		{
			if (IsBusy) { return (false, null); }
			IsBusy = true;

			// Uses the amount and method stored in PaymentState, with the type upper-cased and
			// only the last four digits sent. PDF is set to the response value even when the call
			// fails.
			var response = await _generateDocumentService.GenerateDocument(Company, ConfirmationNumber, PaymentState.Amount, PaymentState.Method.Type.ToUpper(), PaymentState.Method.LastFourDigits);
			if (!response.Successful) {
				Messages = new(response.Messages);
			}
			IsBusy = false;
			PDF = response.Value;
			return (response.Successful, response.Value);
		}

		public async Task<bool> GetEndorsementBillingSummary() {
			// Get the BillingSummary.
			var billingSummaryRequest = new BillingSummaryBundleRequest(PaymentState.BundleId);
			var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
			billingSummaryRequest.UserName = user.UserName;
			billingSummaryRequest.UserKey = user.EmployeeNumber;
			var billingSummaryResponse = await _endorsementService.GetBillingSummaryAsync(billingSummaryRequest);
			if (billingSummaryResponse.Successful)
			{
				EndorsementBillingSummary = billingSummaryResponse.Value.Info;
			}
			return billingSummaryResponse.Successful;
		}

		/// <summary>
		/// Commits the bundle with new incidents approved, sending the paid amount and the
		/// endorsement down payment as the amount owed. It leaves IsBusy alone because
		/// SubmitPaymentAsync already holds it.
		/// </summary>
		public async Task CommitAsync() {
			FinishEndorsementBundleRequest req = new FinishEndorsementBundleRequest(PaymentState.BundleId)
			{
				ApproveNewIncidents = true,
				IsCommit = true,
				AmountPaid = PaymentState.Amount,
				AmountOwed = PaymentState.EndorsementDownPaymentAmount,
			};
			var response = await _endorsementService.FinishBundleAsync(req);
			_commitSucceeded = response.Successful;
			if (!response.Successful)
			{
				Messages = Messages = new(response.Messages);
			}
		}
	}
}
