/*
 * Drives the auto-pay page by loading the default policy and signed-in user, previewing the
 * installment schedule for the chosen payment type and draft day, and submitting enrollment or
 * removal through the auto-pay service. InitializeAsync must run first, because the other methods
 * read Policy and User. BuildRemoveWarnings reads Installments, so the schedule is loaded before
 * it. Submit, remove and welcome-letter calls share the IsBusy flag and copy the service's
 * messages into Messages; after a successful submit or removal, the orchestrator's policy and
 * billing data are refreshed.
 */
using System.Collections.ObjectModel;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Request;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay;

/// <summary>
/// ViewModel for the AutoPay page.
/// </summary>
public class AutoPayViewModel : BaseViewModel, IAutoPayViewModel
{
    protected readonly IAutoPayService _autoPayService;

    protected readonly IPaymentScheduleService _paymentScheduleService;

    protected readonly StateManagerContainer _stateManagerContainer;

    protected readonly IServiceOrchestrator _serviceOrchestrator;

    public AutoPayRequestModel RequestModel { get; set; } = new();

    private bool _isLoadingInstallments;

    private ObservableCollection<ScheduledInstallmentModel> _installments = [];

    public ObservableCollection<string> RemoveWarnings { get; set; } = [];

    /// <summary>
    /// This starts true and is set false by BuildRemoveWarnings when no installment is billed today
    /// or later; after that, RemoveAutoPayAsync refuses to run.
    /// </summary>
    public bool AllowRemoveAutoPay { get; set; } = true;

    public AutoPayViewModel(IAutoPayService autoPayService,
        StateManagerContainer stateManagerContainer,
        IServiceOrchestrator serviceOrchestrator,
        IPaymentScheduleService paymentScheduleService)
    {
        _autoPayService = autoPayService;
        _stateManagerContainer = stateManagerContainer;
        _serviceOrchestrator = serviceOrchestrator;
        _paymentScheduleService = paymentScheduleService;
    }

    /// <summary>
    /// Draft days 1 through 28; the expression body builds a new set on every read.
    /// </summary>
    public SortedSet<int> AvailableDraftDays => [.. Enumerable.Range(1, 28)];

    public bool IsLoadingInstallments
    {
        get => _isLoadingInstallments;
        set => SetProperty(ref _isLoadingInstallments, value);
    }

    public ObservableCollection<ScheduledInstallmentModel> Installments
    {
        get => _installments;
        set => SetProperty(ref _installments, value);
    }

    protected IPolicy Policy { get; set; }

    protected AuthenticatedUserModel User { get; set; }

    public async Task InitializeAsync()
    {
        Policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
        User = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

        // The policy's desired draft day is clamped into 1..28, so 31 becomes 28 and 0 becomes 1.
        RequestModel.DraftDay = Math.Clamp(Policy.DesiredDraftDay, AvailableDraftDays.Min(), AvailableDraftDays.Max());
        RequestModel.SiteName = Policy.SiteName;

        // Only for site HO does the schedule preview follow form edits; other sites load it once
        // here.
        if (Policy.SiteName == "HO")
            RequestModel.PropertyChanged += RequestModel_PropertyChanged;

        await GetInstallmentScheduleAsync();

        // Removal warnings are built only when the flag is exactly true, and only after the
        // schedule load so the installment checks see loaded rows.
        if (Policy.Flags.CanChangeAutoPay == true)
            BuildRemoveWarnings();
    }

    public void Dispose()
    {
        RequestModel.PropertyChanged -= RequestModel_PropertyChanged;
    }

    private async void RequestModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // The schedule reloads only once a payment type has been chosen, and only for changes to
        // the type or the draft day.
        if (RequestModel.Type is not null and not "")
            if (e.PropertyName == nameof(RequestModel.Type) || e.PropertyName == nameof(RequestModel.DraftDay))
                await GetInstallmentScheduleAsync();
    }

    protected async Task GetInstallmentScheduleAsync()
    {
        IsLoadingInstallments = true;

        // Card maps to method code AC, and every other type, including none yet, maps to AS.
        var response = await _paymentScheduleService.GetPaymentScheduleAsync(Policy, User.UserName,
            RequestModel.Type == "card" ? "AC" : "AS", RequestModel.DraftDay, false);

        if (response.Successful)
        {
            // The existing collection is cleared and refilled in place. On failure, the previous
            // rows are left as they were.
            Installments.Clear();

            // The plan counts as paid in full when no row's description mentions installment,
            // ignoring case.
            var isPIF = !response.Items.Any(i => i.Description.Contains("installment", StringComparison.OrdinalIgnoreCase));

            // A row is kept if its description contains Downpayment. Otherwise it must be a
            // non-down-payment row or the plan must be paid in full, and it must also have a
            // positive invoice amount different from its fee, since | binds tighter than &&.
            foreach (var installment in response.Items.Where(i => i.Description.Contains("Downpayment", StringComparison.OrdinalIgnoreCase) ||
                !i.IsDownPayment | isPIF && i.InvoiceAmount > 0 && i.FeeAmount != i.InvoiceAmount))
                Installments.Add(installment);
        }
        else
        {
            Messages = [.. response.Messages];
        }

        IsLoadingInstallments = false;
    }

    public async Task<bool> SubmitAutoPayAsync()
    {
        // A second call while a request is running returns false without reaching the service.
        if (IsBusy)
            return false;

        IsBusy = true;

        var result = await _autoPayService.UpdateAutoPayAsync(RequestModel, User, Policy);

        Messages = [.. result.Messages];

        if (result.Successful)
        {
            // Data is refreshed only after a successful update, policy first, then billing.
            await _serviceOrchestrator.RefreshPolicyDataById(Policy.PolicyId);
            await _serviceOrchestrator.RefreshBillingDataById(Policy.PolicyId);
        }

        IsBusy = false;

        return result.Successful;
    }

    public async Task<bool> RemoveAutoPayAsync()
    {
        // Removal is also refused once BuildRemoveWarnings has found no upcoming installment.
        if (IsBusy || !AllowRemoveAutoPay)
            return false;

        IsBusy = true;

        var result = await _autoPayService.RemoveAutoPayAsync(User, Policy);

        Messages = [.. result.Messages];

        if (result.Successful)
        {
            await _serviceOrchestrator.RefreshPolicyDataById(Policy.PolicyId);
            await _serviceOrchestrator.RefreshBillingDataById(Policy.PolicyId);
        }

        IsBusy = false;

        return result.Successful;
    }

    public void BuildRemoveWarnings()
    {
        // A new collection replaces the old one on each call, so warnings from an earlier build do
        // not pile up.
        RemoveWarnings = [];

        var isEftEnrolled = Policy.Discounts.Any(d => d.Code == "EFT");
        var isAgencyPortalCall = Policy.DistributionChannel == Channel.Agency;
        var isHome = Policy.SiteName == "HO";
        var isEftPaymentMethod = Policy.BillingDetails.PaymentMethod == "AC";

        // With no installment billed today or later there is no date to warn about, so removal is
        // disabled and only a contact-support message is left.
        if (!Installments.Any(i => i.BillDate >= DateTime.Today))
        {
            AllowRemoveAutoPay = false;
            RemoveWarnings.Add("We are unable to process your removal from Automatic Payments.  Please contact customer service to complete this transaction.  We apologize for any inconvenience.");
            return;
        }

        var nextInstallment = Installments.First(i => i.BillDate >= DateTime.Today).BillDate;

        // Fractional days from today to the next bill date; a bill dated two days from today at
        // midnight gives 2.
        var daysUntillNextInstallment = (nextInstallment - DateTime.Today).TotalDays;

        if (Policy.BillingDetails.PaymentPlan.Equals("Installments", StringComparison.OrdinalIgnoreCase))
            RemoveWarnings.Add("Before You Proceed: You are currently enrolled with Automatic Payments. Removing Automatic Payments may result in an increase in installment fees.");

        if (!isEftEnrolled)
            RemoveWarnings.Add("Please Note: Your payment plan may change as a result of removing Automatic Payments.");

        // The cutoff depends on the current method: AC allows up to 2 days, any other up to 5. For
        // example, a bill 4 days out warns for a non-AC method but not for AC.
        if ((isEftPaymentMethod && daysUntillNextInstallment <= 2) || (!isEftPaymentMethod && daysUntillNextInstallment <= 5))
        {
            // Drafts stop from the first bill after the next one, or from today when no later bill
            // exists.
            var firstInstallmentAmountDate = Installments.FirstOrDefault(i => i.BillDate > nextInstallment)?.BillDate ?? DateTime.Today;

            // Agency-channel policies get a message naming the agent, and others get the shorter
            // one unless the site is HO, which gets no timing warning.
            if (isAgencyPortalCall)
                RemoveWarnings.Add($"There may not be enough time to stop your automatic payment before the next due date of {nextInstallment.ToShortDateString()}. If you elect to stop your Automatic Payments, all future drafts will be stopped beginning {firstInstallmentAmountDate.ToShortDateString()}. Please contact {Policy.AgentDetails.Name} or Fairhaven Insurance customer service with any questions.");
            else if (!isHome)
                RemoveWarnings.Add("There isn’t enough time to stop your next Automatic Payment. All future drafts will be stopped beginning " + firstInstallmentAmountDate.ToShortDateString() + ".");
        }
    }

    public async Task<bool> CreateAutoPayWelcomeLetterAsync()
    {
        if (IsBusy || Policy == null)
            return false;

        IsBusy = true;

        // The default policy is fetched again and the user is re-read from session, so the request
        // uses current values rather than those loaded at initialization.
        Policy = await _serviceOrchestrator.GetDefaultPolicyAsync();

        // A missing endorsement number becomes the type's default value.
        var endNum = Policy.EndorsementNumber.GetValueOrDefault();

        var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

        var request = new WelcomeLetterJobIdRequest()
        {
            IssuanceMode = "Endorsement",
            PolicyId = Policy.PolicyId,
            EndorsementNumber = endNum,
            EmployeeNumber = user.EmployeeNumber
        };

        var response = await _autoPayService.CreateAutoPayWelcomeLetterAsync(request);

        IsBusy = false;

        Messages = [.. response.Messages];

        return response.Successful;
    }
}
