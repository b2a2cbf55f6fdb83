/*
 * Core identity and state of a policy. It holds the number and suffix, product and version, and
 * the agent, account, quote and firm ids. It also holds plan, site and channel, effective and
 * expiration dates, cancellation and lock flags, and renewal and status text. PersonalLinePolicy
 * and AncillaryProduct hold it.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class CorePolicyDetails
    {
        public int? AgentId { get; set; }
        public int? MasterAccountId { get; set; }
        public DateTime? RatingDate { get; set; }
        public string CustomerGroup { get; set; }
        /// <summary>
        /// PolicyId and FirmId are plain ints, so an unset value reads 0, while the nullable ids
        /// around them read null.
        /// </summary>
        public int PolicyId { get; set; }
        public string PolicyNumber { get; set; }
        public string PolicySuffix { get; set; }
        public string Product { get; set; }
        public string ProductVersion { get; set; }
        public int? QuoteId { get; set; }
        public string SubProduct { get; set; }
        public int? RateManual { get; set; }
        public string Site { get; set; }
        public string DistributionChannel { get; set; }
        public string PlanCode { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public bool? IsCancelled { get; set; }
        public bool? IsLocked { get; set; }
        public string HotListCode { get; set; }
        public string RenewalOfPolicy { get; set; }
        public string RenewalAction { get; set; }
        public string PolicyStatus { get; set; }
        public int FirmId { get; set; }
        public DateTime? BoundDate { get; set; }
        /// <summary>
        /// These last two members are non-nullable, so unset values read false and
        /// DateTime.MinValue, unlike the nullable flags and dates above.
        /// </summary>
        public bool HasActiveNsfPolicyRestriction { get; set; }
        public DateTime UnderwritingQuestionVerificationDate { get; set; }
    }
}
