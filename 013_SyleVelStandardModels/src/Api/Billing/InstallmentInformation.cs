/*
 * Summarises one payment plan's cost: the total, the installment count, the down payment as both
 * percent and amount, the installment fee and amount, and the installment due dates.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Billing;

public class InstallmentInformation
{
    public int PaymentPlanID { get; set; }
    public string PaymentPlanDescription { get; set; }
    public decimal TotalCost { get; set; }
    public int NumberOfInstallments { get; set; }
    public decimal DownPaymentPercent { get; set; }
    public decimal DownPaymentAmount { get; set; }
    public decimal InstallmentFeeAmount { get; set; }
    public decimal InstallmentAmount { get; set; }

    public List<DateTime> InstallmentDates { get; set; }
}
