/*
 * Returns billing figures for a quote: feature and product lists, rules, amounts and fees as text,
 * term length, dates and an installment schedule. ProductSchedule keeps its amounts as decimals
 * and its installment dates as a list, while the response's own amounts are strings.
 */
using System;
using System.Collections.Generic;
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate
{
    public class QuoteBillingDataResponse
    {
        /// <summary>
        /// The two lists and the rules object start empty rather than null, so callers can add to
        /// or enumerate them at once. The other reference members start null.
        /// </summary>
        public List<EnhancedFeature> EnhancedFeatures { get; set; } = new List<EnhancedFeature>();
        public List<AdditionalProducts> AdditionalProducts { get; set; } = new List<AdditionalProducts>();
        public QuoteRulesResponse QuoteRulesResponse { get; set; } = new QuoteRulesResponse();
        public string DownPaymentAmount { get; set; }
        public bool IsAutoPayInstallmentAvailable { get; set; }
        public string FuturePayment { get; set; }
        public string PaidInFullAmount { get; set; }
        public string TotalPremium { get; set; }
        public int TermLength { get; set; }
        public string DiscountAmount { get; set; }
        public string TotalBeforeDiscount { get; set; }
        public string InstallmentAmount { get; set; }
        public DateTime DateEff { get; set; }
        public bool IsPIF { get; set; }
        public IList<string> TermsList { get; set; }
        public bool HideTermsList { get; set; }
        public bool HasInstallments { get; set; }
        public string AutoPolicyFee { get; set; }
        public string KentuckyMunicipalTax { get; set; }
        public string KentuckyMunicipalCountyTax { get; set; }
        public string KentuckyCollectionFee { get; set; }

        public string KentuckySurcharge { get; set; }

        public string LifePolicyFee { get; set; }

        public bool HidePIF { get; set; }

        public string UWCompany { get; set; }

        /// <summary>
        /// No default, so this is null until a schedule is assigned.
        /// </summary>
        public ProductSchedule InstallmentSchedule { get; set; }
    }

    /// <summary>
    /// NumberOfInstallments and InstallmentDates are separate members; nothing here ties the count
    /// to the number of dates.
    /// </summary>
    public class ProductSchedule
    {
        public string PaymentPlanDescription { get; set; }

        public int NumberOfInstallments { get; set; }

        public decimal DownPaymentPercent { get; set; }

        public decimal DownPaymentAmount { get; set; }

        public DateTime DownPaymentDate { get; set; }

        public decimal InstallmentFeeAmount { get; set; }

        public decimal InstallmentAmount { get; set; }

        public IList<DateTime> InstallmentDates { get; set; }
    }
}
