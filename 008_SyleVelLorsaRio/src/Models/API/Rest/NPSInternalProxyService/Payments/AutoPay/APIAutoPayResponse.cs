/*
 * Models the auto-pay call result as an envelope (correlation id, success flag, and error and
 * message arrays) whose Value is an AutoPay payload. The payload holds arrays of personal-line and
 * associated policies, any stop rules that fired, and an account holder transaction id.
 * PersonalLinePolicy and Associatedpolicy declare the same seven members but are separate types,
 * so neither can be assigned to the other.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.AutoPay
{
    public class APIAutoPayResponse
    {
        public AutoPay Value { get; set; }
        public string CorrelationId { get; set; }
        public string[] Errors { get; set; }
        public bool IsSuccessful { get; set; }
        public string[] Messages { get; set; }
    }

    public class AutoPay
    {
        public PersonalLinePolicy[] PersonalLinePolicies { get; set; }
        public Associatedpolicy[] AssociatedPolicies { get; set; }
        public StopRulesFired[] StopRulesFired { get; set; }
        public int AccountHolderTransactionId { get; set; }
    }

    public class PersonalLinePolicy
    {
        public int[] AncillaryPolicyIds { get; set; }
        public int EndorsementNumber { get; set; }
        public int PolicyId { get; set; }
        public string PolicyNumber { get; set; }
        public string PolicySuffix { get; set; }
        public string Product { get; set; }
        public int QuoteNumber { get; set; }
    }

    public class Associatedpolicy
    {
        public int[] AncillaryPolicyIds { get; set; }
        public int EndorsementNumber { get; set; }
        public int PolicyId { get; set; }
        public string PolicyNumber { get; set; }
        public string PolicySuffix { get; set; }
        public string Product { get; set; }
        public int QuoteNumber { get; set; }
    }

    /// <summary>
    /// Each entry pairs a rule number string with its description.
    /// </summary>
    public class StopRulesFired
    {
        public string RuleNumber { get; set; }
        public string RuleDescription { get; set; }
    }
}
