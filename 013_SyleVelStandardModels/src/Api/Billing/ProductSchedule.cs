/*
 * Describes a plan's resulting schedule: description, installment count, down payment percent,
 * amount and date, installment fee and amount, and installment due dates. Unlike
 * InstallmentInformation, it carries the down payment date but no plan id or total.
 */
#region using directives

using System;
using System.Collections.Generic;

#endregion

namespace SyleVel.Standard.Models.Api.Billing
{
    public class ProductSchedule
    {
        public string PaymentPlanDescription { get; set; }
        public int NumberOfInstallments { get; set; }
        public decimal DownPaymentPercent { get; set; }
        public decimal DownPaymentAmount { get; set; }
        public DateTime DownPaymentDate { get; set; }
        public decimal InstallmentFeeAmount { get; set; }
        public decimal InstallmentAmount { get; set; }
        public IList<DateTime> InstallmentDates { get; set; }
    }
}
