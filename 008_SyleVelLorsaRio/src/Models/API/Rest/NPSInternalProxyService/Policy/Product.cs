/*
 * Groups a product's core record with its beneficiaries, benefit selection, coverages and members.
 * Each list is null until set.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class Product
    {
        public List<Beneficiary> Beneficiaries { get; set; }
        public BenefitSelection BenefitSelection { get; set; }
        public List<Coverage> Coverages { get; set; }
        public List<Member> Members { get; set; }
        public CoreProduct CoreProduct { get; set; }
    }
}
