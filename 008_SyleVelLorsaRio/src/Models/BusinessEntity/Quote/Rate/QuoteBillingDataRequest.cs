/*
 * Requests billing data for a page and term length with IsRSQ and IsPIF flags. Every member except
 * PaymentMethod is marked required, but the required bools and int always pass.
 */
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate
{
    public class QuoteBillingDataRequest
    {
        [Required]
        public bool IsRSQ { get; set; }

        [Required]
        public bool IsPIF { get; set; }

        [Required]
        public int TermLength { get; set; }

        [Required]
        public string PageName { get; set; }

        [Required]
        public bool PriorPolicyDefaultsAlreadySet { get; set; }

        public string PaymentMethod { get; set; }
    }
}
