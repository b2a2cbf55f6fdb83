using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    /// <summary>
    /// Holds the policy-level part of a quote: product, state, underwriting answers, members,
    /// coverages and fees.
    /// </summary>
    [Serializable]
    public class QuoteLineOfBusiness
    {
        /// <summary>
        /// The product that for which a quote request is being generated.
        /// </summary>
        public string Product { get; set; }
        /// <summary>
        /// Product version for which quote request is being generated. Default value is v4.
        /// </summary>
        public string ProductVersion { get; set; }
        /// <summary>
        /// Subproduct for which quote request is being generated.
        /// Example: Motorcycle
        /// </summary>
        public string SubProduct { get; set; }

        /// <summary>
        /// The state of policy.
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Cost defaults to 0 and is not computed from Fees in this class.
        /// </summary>
        public decimal Cost { get; set; }

        /// <summary>
        /// underwriting answer list
        /// </summary>
        /// <example>[{"QuestionID":"2665","Answer":"TRUE","Note":null,"CurrentAnswer":"TRUE"},{"QuestionID":"2668","Answer":"NA","Note":null,"ShowAmountField":"N","CurrentAnswer":"FALSE"},{"QuestionID":"2111","Answer":"NA","Note":null,"CurrentAnswer":"FALSE"},{"QuestionID":"2619","Answer":"NA","Note":null,"CurrentAnswer":"FALSE"},{"QuestionID":"2938","Answer":"NA","Note":null,"CurrentAnswer":"FALSE"},{"QuestionID":"2111","Answer":"NA","Note":null,"CurrentAnswer":"FALSE"},{"QuestionID":"2619","Answer":"NA","Note":null,"CurrentAnswer":"FALSE"}]</example>
        public Dictionary<int, UnderwritingAnswer> UnderwritingAnswers { get; set; }
        /// <summary>
        /// Members has no default and may be null.
        /// </summary>
        public List<TMedMemberData> Members { get; set; }
        /// <summary>
        /// Policy Coverages
        /// </summary>
        public Dictionary<string, QuoteCoverageData> PolicyCoverages { get; set; }
        /// <summary>
        /// Fees is a public field, not a property. It starts as an empty dictionary, so callers can
        /// add entries without a null check.
        /// </summary>
        public Dictionary<string, Fee> Fees = new();
    }

    /// <summary>
    /// Fee tracks the current amounts next to the amounts at load. It can be scoped by DriverId,
    /// VehicleId or AdditionInsuredId, and each is 0 when unset.
    /// </summary>
    public class Fee
    {
        public int AdditionInsuredId { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountAtLoad { get; set; }
        public decimal AnnualPremium { get; set; }
        public decimal AnnualPremiumAtLoad { get; set; }
        public int DriverId { get; set; }
        public bool IsFullyEarned { get; set; }
        public int GroupLevel { get; set; }
        public string FeeName { get; set; }
        public int OverriddenBy { get; set; }
        public int VehicleId { get; set; }
    }
}
