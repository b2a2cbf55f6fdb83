/*
 * One endorsement to a policy. It holds the number, employee and processing date, and effective
 * dates. It also holds the transaction code and description, premium change and resulting policy
 * cost, plus print, source, login and reapply references. AssociatedPolicy and PersonalLinePolicy
 * hold it as the current endorsement.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class EndorsementHistoryInfo
    {
        /// <summary>
        /// EndorsementNumber and EmployeeNumber are plain ints, so they read 0 when unset.
        /// </summary>
        public int EndorsementNumber { get; set; }
        public int EmployeeNumber { get; set; }
        public DateTime? ProcessedDate { get; set; }
        public DateTime? EffectiveDate { get; set; }
        /// <summary>
        /// DateEffective sits beside EffectiveDate as a separate nullable date; the two are not
        /// linked.
        /// </summary>
        public DateTime? DateEffective { get; set; }
        public string TransactionCode { get; set; }
        public string Description { get; set; }
        public decimal? ChangeInPremium { get; set; }
        public decimal? PolicyCost { get; set; }
        public string UnendorsedBy { get; set; }
        public bool Snl { get; set; }
        public string Requestor { get; set; }
        public string Source { get; set; }
        public string PrintOption { get; set; }
        /// <summary>
        /// ReapplyOfEndorsementNumber and PreviousModEndorsementNumber are strings while
        /// OriginalEndorsementNumber is int?, so comparing them with EndorsementNumber needs a
        /// conversion.
        /// </summary>
        public string ReapplyOfEndorsementNumber { get; set; }
        public string SystemProcessor { get; set; }
        public string SelectedPrintOption { get; set; }
        public string LoginType { get; set; }
        public int? OriginalEndorsementNumber { get; set; }
        public string PreviousModEndorsementNumber { get; set; }
    }
}
