/*
 * Collects the outcome of quote rule checks in three lists: referrals, errors and messages. Each
 * list starts empty, so callers can add to it or loop over it without a null check.
 */
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    [Serializable]
    public class QuoteRulesResponse
    {
        public List<QuoteRefer> QuoteRefers { get; set; } = new List<QuoteRefer>();
        public List<QuoteRuleError> QuoteRuleErrors { get; set; } = new List<QuoteRuleError>();
        public List<QuoteRuleMessage> QuoteRuleMessages { get; set; } = new List<QuoteRuleMessage>();
    }

    [Serializable]
    public class QuoteRuleError
    {
        public string Description { get; set; }
        public string ErrorCode { get; set; }
    }

    /// <summary>
    /// One referral outcome. It gives the rule name, whether the quote is eligible for referral, a
    /// redirect URL and message, and a ReferType.
    /// </summary>
    [Serializable]
    public class QuoteRefer
    {
        public bool IsEligibleForRefer { get; set; }
        public string RuleName { get; set; }
        public string RedirectURL { get; set; }
        public string RedirectMessage { get; set; }
        public ReferType ReferType { get; set; }
    }

    [Serializable]
    public class QuoteRuleMessage
    {
        public string Message { get; set; }
        public string MessageCode { get; set; }
    }
}
