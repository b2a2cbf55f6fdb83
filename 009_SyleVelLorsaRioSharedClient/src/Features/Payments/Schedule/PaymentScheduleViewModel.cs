/*
 * Loads the default policy and the session user, asks the schedule service for an installment
 * plan's schedule, then narrows the rows with the show flags. The policy is needed first because
 * the service builds its request from it. For any other payment plan nothing is set, so
 * PaymentSchedule stays null and ShouldDisplayPaymentSchedule stays false.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule
{
    public class PaymentScheduleViewModel : BaseViewModel, IPaymentScheduleViewModel
    {
        protected readonly IPaymentScheduleService _paymentScheduleService;

        protected readonly IServiceOrchestrator _serviceOrchestrator;

        protected readonly StateManagerContainer _state;

        public bool ShouldDisplayPaymentSchedule { get; protected set; }

        public List<ScheduledInstallmentModel> PaymentSchedule { get; protected set; }

        public PaymentScheduleViewModel(IPaymentScheduleService paymentScheduleService, IServiceOrchestrator serviceOrchestrator, StateManagerContainer state)
        {
            _paymentScheduleService = paymentScheduleService;
            _serviceOrchestrator = serviceOrchestrator;
            _state = state;
        }

        public async Task InitializeAsync(bool showDownpayments = false, bool showCredits = false, bool showFees = false, bool showBilled = false)
        {
            IPolicy policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
            AuthenticatedUserModel user = await _state.Session.GetAsync<AuthenticatedUserModel>("User");
            if (policy.BillingDetails.PaymentPlan.Equals("Installments", StringComparison.OrdinalIgnoreCase))
            {
                ListResponse<ScheduledInstallmentModel> schedule = await _paymentScheduleService.GetPaymentScheduleAsync(policy, user.UserName, includeBilled: showBilled);
                if (schedule.Successful)
                {
                    // The schedule counts as paid in full when no row's description contains
                    // "installment" in any letter case; an empty list also counts as paid in full.
                    bool isPIF = !schedule.Items.Any((ScheduledInstallmentModel i) => i.Description.Contains("installment", StringComparison.OrdinalIgnoreCase));
                    // A row stays when its IsDownPayment matches showDownpayments or isPIF: both
                    // false keeps only non-down-payment rows, exactly one true keeps every row,
                    // and both true keeps only down payments. Rows of 0 or less, rows dated today
                    // or earlier, and rows whose fee equals the whole invoice (say 10.00 of 10.00)
                    // go unless their flag is set.
                    PaymentSchedule = (from i in schedule.Items
                                       where !(i.IsDownPayment != showDownpayments && i.IsDownPayment != isPIF)
                                       where showCredits || i.InvoiceAmount > 0m
                                       where showBilled || i.InvoiceDate > DateTime.Today
                                       where showFees || i.FeeAmount != i.InvoiceAmount
                                       select i).ToList();
                }
                // The flag follows the service's unfiltered row count, not PaymentSchedule, so it
                // can be true after every row was filtered out.
                ShouldDisplayPaymentSchedule = schedule.Items.Count > 0;
            }
        }
    }
}
