/*
 * One payment plan option with its down payment, installment amount and count, and total. The plan
 * id is a string here, unlike the int in InstallmentInformation.
 */
namespace SyleVel.Standard.Models.Api.Billing
{
    public class PaymentDetailItem
    {
        public decimal DownPaymentAmount { get; set; }
        public decimal DownPaymentPercent { get; set; }
        public decimal InstallmentAmount { get; set; }
        public string PaymentPlanDecription { get; set; }
        public string PaymentPlanId { get; set; }
        public decimal TotalAmount { get; set; }
        public int NumberOfInstallments { get; set; }
    }
}
