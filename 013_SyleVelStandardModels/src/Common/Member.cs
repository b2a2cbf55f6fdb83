/*
 * Describes a covered member as a Person with claim, coverage-date, tobacco, disability and rating
 * data. All of its members are plain auto-properties with no change tracking.
 */
using System;

namespace SyleVel.Standard.Models.Common
{
    public class Member : Person
    {
        public decimal ClaimAmount { get; set; }
        public DateTime EffectiveDate { get; set; }
        public bool HasDisability { get; set; }
        public int Id { get; set; }
        public bool IsTobaccoUser { get; set; }
        public DateTime LastTobaccoUsageDate { get; set; }
        public DateTime MemberAddedDate { get; set; }
        public Enums.RelationshipEnum RelationshipToAccountHolder { get; set; }
        public int StateRatingId { get; set; }
        /// <summary>
        /// Each new instance generates its own Guid, which is kept unless it is overwritten.
        /// </summary>
        public Guid PersonId { get; set; } = Guid.NewGuid();
    }
}
