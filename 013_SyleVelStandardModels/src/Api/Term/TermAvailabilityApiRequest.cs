/*
 * Term availability request by state, firm, product, plan, rating date, version, sub-product,
 * customer group, tier and agent, with RV-only and agent-restriction flags.
 */
using System;

namespace SyleVel.Standard.Models.Api.Term
{
    public class TermAvailabilityApiRequest
    {
        public string State { get; set; }

        public int FirmId { get; set; }

        public string Product { get; set; }

        public string PlanCode { get; set; }

        public DateTime RatingDate { get; set; }

        public string ProductVersion { get; set; }

        public bool IsNewBusiness { get; set; }

        public string SubProduct { get; set; }

        public string CustomerGroup { get; set; }

        public int UnderwritingTier { get; set; }

        /// <summary>
        /// Only this request has IsAgentRestriction. TermAvailabilityByAgentApiRequest has all the
        /// other fields without it.
        /// </summary>
        public bool IsAgentRestriction { get; set; }

        public bool IsRVOnly { get; set; }

        public int AgentId { get; set; }
    }
}
