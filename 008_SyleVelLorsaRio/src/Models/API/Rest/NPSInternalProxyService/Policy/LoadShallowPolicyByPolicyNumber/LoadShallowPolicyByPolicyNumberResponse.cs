using System;
using System.Linq;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.LoadShallowPolicyByPolicyNumber
{
    /// <summary>
    /// Result of loading a policy without its full detail.
    /// </summary>
    public class LoadShallowPolicyByPolicyNumberResponse
    {
        public string CorrelationId { get; set; }

        public bool IsSuccessful { get; set; }

        public List<string> Messages { get; set; }

        public PolicyInfo Value { get; set; }
    }

    /// <summary>
    /// Shallow policy made of the core record and the insured subdata.
    /// </summary>
    public class PolicyInfo
    {
        /// <summary>
        ///    Core part of policy
        /// </summary>
        public Core Core { get; set; }

        /// <summary>
        ///    Subdata part of policy
        /// </summary>
        public SubData Subdata { get; set; }
    }

    /// <summary>
    /// Shallow policy core record returned by the policy-number lookup; value-type members such as
    /// dates and ids hold their defaults when the service omits them.
    /// </summary>
    public class Core
    {
        /// <summary>
        /// Returns 0. It is not spidered.
        /// </summary>
        public int AgentId { get; set; }

        /// <summary>
        /// Non-nullable, so an unbound policy or a missing value arrives as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime BoundDate { get; set; }

        /// <summary>
        /// I.e. Agency, Online, Call Center, etc. Agency, Online, Call Center, CustomerService, EBIX
        /// </summary>
        public string DistributionChannel { get; set; }

        /// <summary>
        /// Accurately returns the Current Coverage Effective Date.
        /// </summary>
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// Returns the Coverage Expiration Date, but is supposed to return the start of the current policy term.
        /// </summary>
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Anything greater than 0, is either ID 2 or 40.
        /// </summary>
        public int FirmId { get; set; }

        /// <summary>
        /// Returns a 2-character alphabetical code.
        /// </summary>
        public string HotListCode { get; set; }

        /// <summary>
        /// Kept separate from PolicyStatus, so a status string and this flag can each be checked
        /// alone.
        /// </summary>
        public bool IsCancelled { get; set; }

        /// <summary>
        /// Value will be a boolean if locked.  Null value from spidered CDM if not locked.
        /// </summary>
        public bool IsLocked { get; set; }

        /// <summary>
        /// Returns 0. It is not spidered.
        /// </summary>
        public int MasterAccountId { get; set; }

        /// <summary>
        /// RAC1061CV and RAC1061PP. Returns a 10-character alphanumeric.
        /// </summary>
        public string PlanCode { get; set; }

        /// <summary>
        /// Positive integer, always greater than 0.
        /// </summary>
        public int PolicyId { get; set; }

        /// <summary>
        /// No format rule is enforced here; any string, including null, deserializes.
        /// </summary>
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Returns a 35-character alphanumeric. Not Bound - Ready to Rate, Bound, Cancel Pending, Cancelled, Expired - Not Renewed, Expired - Rewritten, Expired - Renewed, Not Bound - Abandoned, Not Bound - Final Rate
        /// </summary>
        public string PolicyStatus { get; set; }

        /// <summary>
        /// Should always return 00.
        /// </summary>
        public string PolicySuffix { get; set; }

        /// <summary>
        /// PPA, HAB
        /// </summary>
        public string Product { get; set; }

        /// <summary>
        ///  1061 for all. (PPAV 7).
        /// </summary>
        public string ProductVersion { get; set; }

        /// <summary>
        /// Returns 0. It is not spidered.
        /// </summary>
        public int QuoteId { get; set; }

        /// <summary>
        /// Returns 0. It is not spidered.
        /// </summary>
        public int RateManual { get; set; }

        /// <summary>
        /// Returns a 10-character alphanumeric.
        /// </summary>
        public string RenewalAction { get; set; }

        /// <summary>
        /// Returns a 12-character alphanumeric.
        /// </summary>
        public string RenewalOfPolicy { get; set; }

        /// <summary>
        /// Returns a 40-character alphanumeric.
        /// </summary>
        public string Site { get; set; }

        /// <summary>
        /// NPSPOL-42 CV empty for PPMPrimary or PPMSecondary
        /// </summary>
        public string SubProduct { get; set; }
        /// <summary>
        /// Non-nullable, so an absent value reads as false, the same as no restriction.
        /// </summary>
        public bool HasActiveNsfPolicyRestriction { get; set; }
        /// <summary>
        /// An absent value arrives as DateTime.MinValue, so a check for a real verification date
        /// must exclude that default.
        /// </summary>
        public DateTime UnderwritingQuestionVerificationDate { get; set; }
        public string CustomerGroup { get; set; }
        /// <summary>
        /// Nullable, unlike the other dates here, so a missing rating date stays null instead of a
        /// minimum date.
        /// </summary>
        public DateTime? RatingDate { get; set; }
    }

    /// <summary>
    /// Subsidiary policy data carried alongside Core; only InsuredAddress and HashSets are nullable
    /// reference members.
    /// </summary>
    public class SubData 
    {
        /// <summary>
        /// AnnualPremium and Cost are separate fields; nothing here ties one to the other.
        /// </summary>
        public decimal AnnualPremium { get; set; }
        public string BusinessEntity { get; set; }
        public string BusinessName { get; set; }
        public decimal Cost { get; set; }
        public string DocumentDeliveryMethod { get; set; }
        public string GoverningState { get; set; }
        /// <summary>
        /// Nullable, so callers must check for a missing address before reading its fields.
        /// </summary>
        public Insuredaddress? InsuredAddress { get; set; }
        public DateTime InsuredBirthDate { get; set; }
        public string InsuredContactPhone { get; set; }
        public string InsuredEmailAddress { get; set; }
        public string InsuredFirstName { get; set; }
        public string InsuredHomePhone { get; set; }
        public string InsuredLastName { get; set; }
        public string InsuredMiddleName { get; set; }
        public string InsuredWorkPhone { get; set; }
        public string OutBoundCallsOptIn { get; set; }
        public string PaymentMethod { get; set; }
        /// <summary>
        /// PaymentPlan is an int here but a string in BillingDetailsInfo, so the two cannot be
        /// assigned directly.
        /// </summary>
        public int PaymentPlan { get; set; }
        /// <summary>
        /// A policy with no cancellation arrives as DateTime.MinValue, not null.
        /// </summary>
        public DateTime PolicyCancellationDate { get; set; }
        public string PreferredMailDocuments { get; set; }
        /// <summary>
        /// Null when absent; an empty array and null are distinct states.
        /// </summary>
        public Hashset[]? HashSets { get; set; }
    }

    /// <summary>
    /// Mailing address shape for SubData, separate from the InsuredAddress class in the
    /// policy-information namespace.
    /// </summary>
    public class Insuredaddress 
    {
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        /// <summary>
        /// Defaults to 0 when the service omits it.
        /// </summary>
        public int LocationNumber { get; set; }
    }

    /// <summary>
    /// Plain id and value string pair; no uniqueness of HashId is enforced.
    /// </summary>
    public class Hashset 
    {
        public string HashId { get; set; }
        public string HashValue { get; set; }
    }
}
