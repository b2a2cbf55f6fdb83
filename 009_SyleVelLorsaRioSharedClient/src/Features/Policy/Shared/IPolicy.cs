using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    /// <summary>
    /// One term of a policy as the app shows it, whatever its kind (auto, household or an
    /// associated life policy).
    /// </summary>
    public interface IPolicy
    {
        int PolicyId { get; set; }
        string PolicyNumber { get; set; }
        string Suffix { get; set; }
        PolicyTerm Term { get; set; }
        string Product { get; set; }
        string SubProduct { get; set; }
        string ProductVersion { get; set; }
        PolicyTypeEnum Type { get; }
        NPSProducts NPSType { get; }
        string FriendlyType { get; }
        string SiteName { get; set; }
        string State { get; set; }
        string Status { get; set; }
        string PlanCode { get; set; }
        string MediaCode { get; set; }
        Channel DistributionChannel { get; set; }
        DateTime? EffectiveDate { get; set; }
        DateTime? ExpirationDate { get; set; }
        DateTime? CancellationDate { get; set; }
        string FriendlyDateRange { get; }
        int? EndorsementNumber { get; set; }
        int QuoteNumber { get; set; }
        int? FirmId { get; set; }
        int RateManual { get; set; }
        int AccountHolderId { get; set; }
        int DesiredDraftDay { get; set; }
        PolicyFlagsModel Flags { get; set; }
        ContactInformationModel ContactInformation { get; set; }
        AgentDetailsModel AgentDetails { get; set; }
        BillingDetailsModel BillingDetails { get; set; }
        List<DiscountModel> Discounts { get; set; }

        /// <summary>
        /// The number of the main policy: the policy's own number, or for an associated policy the
        /// number of the policy it belongs to. Saved payment methods are kept under it.
        /// </summary>
        string GetRootPolicyNumber();

        /// <summary>
        /// The policy as a PolicyModel (household policies included), or null for an associated
        /// policy.
        /// </summary>
        PolicyModel AsPolicy();
    }
}
