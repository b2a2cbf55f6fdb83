/*
 * One payment row: the entered date, policy id, nullable paid premium amount and a check
 * description.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.GetPolicyPayments
{
    public class PolicyPayment
    {
        public DateTime EnteredDate { get; set; }
        public int PolicyId { get; set; }
        public decimal? PremiumPaidAmount { get; set; }
        public string CheckDescription { get; set; }
    }
}
