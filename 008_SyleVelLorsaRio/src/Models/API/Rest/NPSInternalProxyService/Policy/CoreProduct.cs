/*
 * A flat product record that Product holds. It starts with a block of ids: producer, quote,
 * policy, firm, agent, payment plan, and the sources it was copied, renewed or rewritten from.
 * Dates, flags, codes, term length and totals follow. Every value-typed member is nullable, so any
 * field can be absent and reads null rather than 0, false or DateTime.MinValue.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class CoreProduct
    {
        public int? ProducerId { get; set; }
        public int? QuoteId { get; set; }
        public int? PolicyId { get; set; }
        public int? StateRatingId { get; set; }
        public int? ImportPolicyId { get; set; }
        public int? InputById { get; set; }
        public int? FirmId { get; set; }
        public int? AgentId { get; set; }
        /// <summary>
        /// BookRoleId and BookRollId are separate properties; setting one leaves the other
        /// unchanged.
        /// </summary>
        public int? BookRoleId { get; set; }
        public int? BookRollId { get; set; }
        public int? CopyOfPolicyId { get; set; }
        public int? PaymentPlanId { get; set; }
        public int? RenewalOfPolicyId { get; set; }
        public int? RewriteOfPolicyId { get; set; }
        public int? AgentGroup { get; set; }

        public DateTime? ApplicationDate { get; set; }
        public string Bundling { get; set; }
        public DateTime? CanceledDate { get; set; }
        /// <summary>
        /// CopyOfQuoteNumber and RewriteOfQuoteNumber are numbers, while RenewalOfPolicy and its
        /// suffix below are strings. The copy, renewal and rewrite sources are therefore held in
        /// mixed types.
        /// </summary>
        public int? CopyOfQuoteNumber { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? DesiredDraftDay { get; set; }
        public string DistributionChannel { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public int? EmployeeNumber { get; set; }
        public DateTime? EquityDate { get; set; }
        public bool? ESignatureSelected { get; set; }
        public DateTime? ExpiredDate { get; set; }
        public int? ImportBatch { get; set; }
        public DateTime? ImportedDate { get; set; }
        public string ImportSource { get; set; }
        public bool? IsMultiPolicy { get; set; }
        public string MediaCode { get; set; }
        public DateTime? OriginalEffectiveDate { get; set; }
        public string PlanCode { get; set; }
        /// <summary>
        /// PolicyNumber and PolicySuffix are strings, so any leading zeros in them are kept as
        /// written.
        /// </summary>
        public string PolicyNumber { get; set; }
        public string PolicySuffix { get; set; }
        public string PolicyStatus { get; set; }
        public string ProductType { get; set; }
        public string ProductVersion { get; set; }
        public int? RateManual { get; set; }
        public DateTime? RatingDate { get; set; }
        public string RenewalOfPolicy { get; set; }
        public string RenewalOfPolicySuffix { get; set; }
        public int? RewriteOfQuoteNumber { get; set; }
        public string State { get; set; }
        public string SubProduct { get; set; }
        /// <summary>
        /// TermInMonths is stored on its own; nothing here computes ExpiredDate from it and
        /// EffectiveDate.
        /// </summary>
        public int? TermInMonths { get; set; }
        /// <summary>
        /// TotalCost and TotalPremium are set independently; the class does not add them up from
        /// Product's Coverage entries.
        /// </summary>
        public decimal? TotalCost { get; set; }
        public decimal? TotalPremium { get; set; }
    }
}
