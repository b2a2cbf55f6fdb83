/*
 * Exposes a payment schedule list and a display flag for a view. InitializeAsync takes four
 * optional flags, all false by default, for down payments, credits, fees and billed items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule
{
    public interface IPaymentScheduleViewModel
    {
        bool ShouldDisplayPaymentSchedule { get; }

        List<ScheduledInstallmentModel> PaymentSchedule { get; }

        Task InitializeAsync(bool showDownpayments = false, bool showCredits = false, bool showFees = false, bool showBilled = false);
    }
}
