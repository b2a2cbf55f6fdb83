/*
 * One payment plan to price: its id, term, installment count, down payment percentage and fee
 * flag, minimum down payment with modifier, and description.
 */
namespace SyleVel.Standard.Models.Api.Billing
{
    public class PaymentPlanApiRequest
    {
        public int PayPlanID { get; set; }
        public int TermInMonths { get; set; }
        public int NumberOfInstallments { get; set; }
        public decimal DownPaymentPercentage { get; set; }
        public bool HasDownPaymentFees { get; set; }
        public decimal MinimumDownPaymentWithModifierPercent { get; set; }
        public string Description { get; set; }
    }
}
