/*
 * One discount, used in policy, driver and vehicle discount lists. It holds group, id and level,
 * line of business, an applied-to-premium marker, text descriptions and two nullable dates.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class Discount
    {
        public string DiscountGroup { get; set; }
        public string DiscountId { get; set; }
        /// <summary>
        /// GroupLevel is a plain int, so it reads 0 when unset.
        /// </summary>
        public int GroupLevel { get; set; }
        public DateTime? DiscountCompletionDate { get; set; }
        public DateTime? CoverageEffectiveDate { get; set; }
        public string AppliedToPremium { get; set; }
        public string LineOfBusiness { get; set; }
        public string DiscountLevel { get; set; }
        public string Description { get; set; }
        public string PrintDisplay { get; set; }
    }
}
