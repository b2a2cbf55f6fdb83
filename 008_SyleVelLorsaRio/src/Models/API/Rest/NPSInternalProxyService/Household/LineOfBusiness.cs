/*
 * Describes one line of business with its payment plan, payment method, product version and rating
 * date. Cost and term premium are kept as strings, so callers must parse them before doing
 * arithmetic.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household
{
    public class LineOfBusiness
    {
        public string PaymentPlanID { get; set; }
        public string Name { get; set; }
        public string Cost { get; set; }
        public string ProductVersion { get; set; }
        public string TermPremium { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentPlanDescription { get; set; }
        public DateTime RatingDate { get; set; }
    }
}
