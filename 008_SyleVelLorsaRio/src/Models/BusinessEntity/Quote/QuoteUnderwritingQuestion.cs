using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    /// <summary>
    /// Underwriting Question class
    /// </summary>
    public class QuoteUnderwritingQuestion
    {
        /// <summary>
        /// These backing fields are public, so they can be set without going through the
        /// properties.
        /// </summary>
        public string _policyStartMonth;
        public string _policyStartDay;
        public string _policyStartYear;
        /// <summary>
        /// Start Month of policy
        /// </summary>
        /// <example>08</example>
        public string PolicyStartMonth
        {
            get
            {
                return _policyStartMonth;
            }
            set
            {
                _policyStartMonth = value;
            }
        }
        /// <summary>
        /// Start Day of the policy
        /// </summary>
        /// <example>10</example>
        public string PolicyStartDay
        {
            get
            {
                return _policyStartDay;
            }
            set
            {
                _policyStartDay = value;
            }
        }
        /// <summary>
        /// Start Year of the policy
        /// </summary>
        /// <example>1910</example>
        public string PolicyStartYear
        {
            get
            {
                return _policyStartYear;
            }
            set
            {
                _policyStartYear = value;
            }
        }
        /// <summary>
        /// Policy Start Date.
        /// </summary>
        public DateTime? PolicyDate { get
            {
                // Returns null unless month, day and year are all non-empty. Parts join as
                // month/day/year, "08/10/2024", and DateTime.TryParse reads them with the invariant
                // culture. Text that does not parse yields null.
                return !string.IsNullOrEmpty(_policyStartMonth) && !string.IsNullOrEmpty(_policyStartDay) && !string.IsNullOrEmpty(_policyStartYear) && DateTime.TryParse($"{_policyStartMonth}/{_policyStartDay}/{_policyStartYear}", CultureInfo.InvariantCulture, DateTimeStyles.None, out var policyDate) ? policyDate : null;
            }
            // The setter discards its value, so PolicyDate only ever reflects the three parts.
            set { } }
        /// <summary>
        /// Flag that determine if the SSN input to the rate wheel
        /// identify if Driver or Named insured was referredd to regulate FCRA
        /// if true lien holder
        /// </summary>
        /// <example>true or false</example>
        public bool IsDisplaySSN { get; set; }
        /// <summary>
        /// RegularExpressionAttribute passes null or empty values, so an absent SSN is not rejected
        /// here.
        /// </summary>
        [RegularExpression(@"^\d{9}|\d{3}-\d{2}-\d{4}$", ErrorMessage = " *Invalid SSN")]
        public string SSN { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// FraudCheckBlackBox starts as an empty string rather than null.
        /// </summary>
        public string FraudCheckBlackBox { get; set; } = "";
        /// <summary>
        /// Represents underwriting answer schema for server side rendering.
        /// </summary>
        public IList<UWQuestionDisplay> UWQuestionDisplay { get; set; }
        /// <summary>
        /// Represents IP address of the quote request
        /// </summary>
        public string StatedIPAddress { get; set; }
        /// <summary>
        /// PhysDmgRisk is null when not determined.
        /// </summary>
        public bool? PhysDmgRisk { get; set;
        }
        public bool IsTitledToLLC { get; set; }
        
        public bool? IsCurrentlyInsured { get; set; }
        /// <summary>
        /// UWProhibitedRisks starts as an empty list, so it is never null by default.
        /// </summary>
        public IReadOnlyList<string> UWProhibitedRisks { get; set; } = new List<string>();
        /// <example>25/50</example>
        public string PriorLiabilityLimits { get; set; } = "25/50";
        /// <summary>
        /// PriorLiabilityOptions has no default and may be null.
        /// </summary>
        public List<KeyValuePair<string, string>> PriorLiabilityOptions { get; set; }
        /// <summary>
        /// HasRestrictedZipCode defaults to false.
        /// </summary>
        public bool HasRestrictedZipCode { get; set; }
    }
}
