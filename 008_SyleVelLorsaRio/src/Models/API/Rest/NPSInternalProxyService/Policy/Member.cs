/*
 * One covered member of a product. It holds ids, a state rating id, claim amount, effective date,
 * disability and tobacco flags, and the relationship to the account holder.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class Member
    {
        public int Id { get; set; }
        public string PersonId { get; set; }
        public int StateRatingId { get; set; }
        public decimal? ClaimAmount { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public bool HasDisability { get; set; }
        public bool IsTobaccoUser { get; set; }
        public DateTime? LastTobaccoUsageDate { get; set; }
        /// <summary>
        /// MemberAddedDate is non-nullable and reads DateTime.MinValue when unset, unlike the
        /// nullable dates above.
        /// </summary>
        public DateTime MemberAddedDate { get; set; }
        public string RelationshipToAccountHolder { get; set; }
    }
}
