/*
 * Carries a policy's identifying, product, date, status and premium fields as plain settable
 * properties with no logic. Most ids, dates and flags are nullable, so an absent value reads as
 * null rather than zero or false. PolicyId, FirmId and Term are plain ints and read as 0 when
 * unset.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household
{
    public class CorePolicyDetails
    {
        public int? AccountHolderID { get; set; }
        public int? AgentId { get; set; }
        public int? MasterAccountId { get; set; }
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
        public bool? PolicyIsLocked { get; set; }
        public string HotListCode { get; set; }
        public string RenewalOfPolicy { get; set; }
        public string RenewalAction { get; set; }
        public string PolicyStatus { get; set; }
        public int FirmId { get; set; }
        public DateTime? BoundDate { get; set; }
        public string PolicyType { get; set; }
        public int Term { get; set; }
        /// <summary>
        /// TotalPremium is a nullable decimal, so callers must handle null before summing: null
        /// plus any decimal gives null.
        /// </summary>
        public decimal? TotalPremium { get; set; }
        public bool? ESignatureSelected { get; set; }
        public bool? GoPaperless { get; set; }
        public DateTime? CancellationDate { get; set; }
    }
}
