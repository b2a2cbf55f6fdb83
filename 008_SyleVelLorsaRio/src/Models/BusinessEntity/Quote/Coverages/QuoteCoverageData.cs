/*
 * Wraps one coverage's core data with display flags and turns its term limit and premium into
 * display text. GetLimitDeductible reads TermLimit and hands a limit of 1 to GetPremiumAmt.
 * GetPremiumAmt blanks certain cases, shows "Included" for no premium and otherwise shows
 * currency. All formatting uses the current culture.
 */
using SyleVel.LorsaRio.Models.Extensions;
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    [Serializable]
    public class QuoteCoverageData
    {
        /// <summary>
        /// Starts as an empty instance, so the methods can read its members without a null check.
        /// Assigning null makes them throw.
        /// </summary>
        public CoreCoverageData CoreCoverageData { get; set; } = new CoreCoverageData();
        public string ToolTip { get; set; }

        public string ToolTipAlt { get; set; }

        public bool IsReadonly { get; set; }

        public bool LabelOnly { get; set; }

        public bool ShowLimitOrDeductible { get; set; }

        public bool IsLiabilityCoverage { get; set; }

        public bool IsCoverageOptional { get; set; }

        /// <summary>
        /// This flag and ShowCoverage start true, so a coverage counts as in the quote and shown
        /// unless turned off.
        /// </summary>
        public bool IsCoverageInQuote { get; set; } = true;

        public bool ShowCoverage { get; set; } = true;
        public bool ShowOptionGroupCoverage { get; set; } = true;

        public bool IsRVOnly { get; set; }

        public IEnumerable<KeyValuePair<string, string>> AvailableLimits { get; set; }

        public bool IsRequired { get; set; }

        public bool NeedsAttention { get; set; }

        public bool IsRejectable { get; set; }
        public string SubText { get; set; } = "";
        public string QuestionText { get; set; } = "";
        public string ProductVersion { get; set; } = "";

        public short DisplayOrder { get; set; }
        public int DisplaySubOrder { get; set; }

        public bool IsOptionGroupStyle { get; set; } = false;
        public bool IsOptionGroupType { get; set; } = false;

        public string GetPremiumAmt(string productVersion)
        {
            // Blank when the limit is "-1", null or empty. Also blank for ReplacementCost with
            // limit "No", or when productVersion contains neither "RAD 3.5" nor "RAD 3.1" (a
            // case-sensitive search), and for BISSL_LimitScope. productVersion is read only for
            // ReplacementCost.
            if (CoreCoverageData.TermLimit == "-1" || string.IsNullOrEmpty(CoreCoverageData.TermLimit)
                || (CoreCoverageData.Name.EqualsIgnoreCase("ReplacementCost") && CoreCoverageData.TermLimit == "No")
                || (CoreCoverageData.Name.EqualsIgnoreCase("ReplacementCost") && (!productVersion.Contains("RAD 3.5") && !productVersion.Contains("RAD 3.1")))
                || CoreCoverageData.Name.EqualsIgnoreCase("BISSL_LimitScope"))
            {
                return string.Empty;
            }
            else if (CoreCoverageData.TermPremium <= 0)
            {
                return "Included";
            }
            else
            {
                // Currency with two decimals, for example 125 as "$125.00" under en-US.
                return $"{string.Format("{0:C}", this.CoreCoverageData.TermPremium)}";
            }
        }

        public QuoteCoverageData()
        { }

        /// <summary>
        /// Holds a reference to the given core data in place of the default instance, so later
        /// changes to that object show through here.
        /// </summary>
        public QuoteCoverageData(CoreCoverageData CoreCoverageData, string CovDescription, int ID)
        {
            this.CoreCoverageData = CoreCoverageData;
        }

        public string GetLimitDeductible(string productVersion)
        {
            // A limit strictly between 0 and 1 is shown as a whole percent: "0.8" becomes "80%".
            if (decimal.TryParse(CoreCoverageData.TermLimit, out decimal decimalValue) && decimalValue < 1 && decimalValue > 0)
            {
                return $"{string.Format("{0:0%}", decimalValue)}";
            }
            // Null or empty counts as 0. Text that is not a whole number, such as "No", makes
            // Convert.ToInt32 throw a FormatException.
            int premiumValue = string.IsNullOrEmpty(CoreCoverageData.TermLimit) ? 0 : Convert.ToInt32(CoreCoverageData.TermLimit);
            // A limit of exactly 1 shows the premium text instead, including GetPremiumAmt's blank
            // and "Included" results.
            if (premiumValue == 1)
            {
                return this.GetPremiumAmt(productVersion);
            }
            else if (premiumValue == 0 && CoreCoverageData.TermPremium > 0)
            {
                // A zero limit with no premium falls through to the last line and prints as zero
                // currency.
                return "100% of Home Repair";
            }

            return $"{string.Format("{0:C}", premiumValue)}";
        }

        /// <summary>
        /// True only when state is exactly "TX" and the coverage name is one of the three codes.
        /// Both checks are case-sensitive.
        /// </summary>
        public bool RequiresRejectedText(string state)
        {
            var acceptableLimitsStateList = new List<string> { "TX" };
            var acceptalbeLimitsCoverageList = new List<string> { "PIPLimit", "UMUIMBI", "UMUIMPD" };

            return acceptableLimitsStateList.Contains(state) && acceptalbeLimitsCoverageList.Contains(CoreCoverageData.Name);
        }
    }
}
