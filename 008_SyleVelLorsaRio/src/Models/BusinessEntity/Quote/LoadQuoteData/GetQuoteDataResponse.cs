/*
 * Returns a loaded quote's term premium, effective and expiration dates, a set of yes/no flags,
 * the named insured driver and a maximum number of effective days.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData
{
    public class GetQuoteDataResponse
    {
        public decimal TermPremium { get; set; }
        public DateTime EffectiveDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public bool isRVSafetyCourse { get; set; }
        public bool IsGoodSamMembershipLevel { get; set; }
        public bool IsPIF { get; set; }
        public bool InstallmentAmout { get; set; }
        public bool IsHomeowner { get; set; }
        public bool IsQuoteRated { get; set; }
        public NamedInsuredDriver NamedInsuredDriver { get; set; }
        public int MaxEffictiveDays { get; set; }
    }

}
