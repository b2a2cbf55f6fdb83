using SyleVel.LorsaRio.Model.DataAnnotations;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    /// <summary>
    /// ZipCode, PlanCode, MediaCode and BrandCode are required only while QuoteNumber equals 0, its
    /// default. After a number is set they may be empty. QuoteType is always required.
    /// </summary>
    [Serializable]
    public class QuoteContext
    {
        /// <summary>
        /// Insurence Zipcode
        /// </summary>
        [RequiredIf("QuoteNumber", 0)]
        public string ZipCode { get; set; }
        /// <summary>
        /// Represents Plan code used.
        /// </summary>
        /// <example>qagm1</example>
        /// <example>qagm1</example>
        [RequiredIf("QuoteNumber", 0)]
        public string PlanCode { get; set; }
        /// <summary>
        /// Media tracking code points to source of new business.
        /// </summary>
        /// <example>WWDEH0001</example>
        [RequiredIf("QuoteNumber", 0)]
        public string MediaCode { get; set; }
        /// <summary>
        /// Brand Code
        /// </summary>
        /// <example>NW</example>
        /// <example>NW</example>
        [RequiredIf("QuoteNumber", 0)]
        public string BrandCode { get; set; }
        /// <summary>
        /// single or package product (single_policy, package)
        /// </summary>
        [Required]
        public string QuoteType { get; set; }
        /// <summary>
        /// Theme name of the quote
        /// </summary>
        public string Theme { get; set; }
        /// <summary>
        /// Effective date of quote
        /// </summary>
        public DateTime EffectiveDate { get; set; }
        /// <summary>
        /// Very important group of customer, use this to return different options and premium based on group.
        /// </summary>
        /// <example>Character</example>
        public string CutomerGroup { get; set; }
        /// <summary>
        /// Default it to version v4
        /// </summary>
        public string ProductVersion { get; set; }
        /// <summary>
        /// State of risk
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// Email job id
        /// </summary>
        public string EmailJobId { get; set; }
        /// <summary>
        /// Lead Job Id
        /// </summary>
        public string LeadJobId { get; set; }
        /// <summary>
        /// Click ID from the source where original tearsheet comes from for the Save & Resume emails
        /// </summary>
        public string ClickId { get; set; }
        /// <summary>
        /// Current selected product. Values could be Auto, Marine Or RV.
        /// </summary>
        public string Product { get; set; }
        /// <summary>
        /// Sets the url for rate summary quote that will be used to redirect in rate summary page.
        /// </summary>
        public string RSQUrl { get; set; }
        /// <summary>
        /// Recreational vehicle type. Values could be RV, PWC, MOT.
        /// </summary>
        public string RVType { get; set; }
        /// <summary>
        /// QuoteNumber drives the RequiredIf rules above, so setting it to a nonzero value turns
        /// those checks off.
        /// </summary>
        public int QuoteNumber { get; set; }
        /// <summary>
        /// PolicyId stays 0 and PolicyNumber stays null until a policy exists.
        /// </summary>
        public int PolicyId { get; set; }
        public string PolicyNumber { get; set; }
        public string MDMKey { get; set; }
        /// <summary>
        /// IsCreditReportNoHit and HideIsCurrentlyInsured default to false.
        /// </summary>
        public bool IsCreditReportNoHit { get; set; }
        public bool HideIsCurrentlyInsured { get; set; }
        public string PaymentMethod { get; set; }
        public bool IsPaidInFull { get; set; }
        /// <summary>
        /// QuoteProdcutsDetails has no default and may be null; it keeps one entry per product.
        /// </summary>
        public List<QuoteProdcutsDetails> QuoteProdcutsDetails { get; set; }
        /// <summary>
        /// The CoveragesToBeRemoved dictionary has no default and may be null.
        /// </summary>
        public Dictionary<int, List<string>> CoveragesToBeRemoved { get; set; }
    }


    /// <summary>
    /// ProcessingFee is a string here, while the other amounts are decimals.
    /// </summary>
    [Serializable]
    public class QuoteProdcutsDetails
    {
        public string ProductName { get; set; }
        public int TermLength { get; set; }
        public int QuoteNumber { get; set; }
        public decimal TermPremium { get; set; }
        public decimal DownPaymentAmount { get; set; }
        public decimal InstallmentAmount { get; set; }
        public string ProcessingFee { get; set; }
        public string SelectedValue { get; set; }
    }
}
