/*
 * Turns a policy response into client policy models. PolicyBase holds the fields every kind of
 * policy shares and fills them from CoreDetails through SetCoreDetails. PolicyModel.Fill then adds
 * the endorsement, cancellation date, draft day and flags; in full mode it also adds contact,
 * agent, billing, vehicles, drivers, discounts, coverages, ancillary products, lines of business
 * and associated policies. HouseholdPolicyModel runs the full Fill, then adds properties and
 * appends the household coverages. AssociatedPolicyModel is built from an associated entry paired
 * with its parent's info, and takes its flags and agent from that parent.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    /// <summary>
    /// What every kind of policy carries: the core details of the term, its contact, agent and
    /// discounts.
    /// </summary>
    public abstract class PolicyBase : BindableObject, IPolicy
    {
        public int PolicyId { get; set; }
        public string PolicyNumber { get; set; }
        public string Suffix { get; set; }
        public PolicyTerm Term { get; set; }
        public string Product { get; set; }
        public string SubProduct { get; set; }
        public string ProductVersion { get; set; }
        /// <summary>
        /// Parses Product case-insensitively. A null or unmatched Product yields the enum's default
        /// value. Enum.TryParse also accepts numeric text, so a digit string parses even if it
        /// names no member.
        /// </summary>
        public PolicyTypeEnum Type => Enum.TryParse<PolicyTypeEnum>(Product, true, out var type) ? type : default;
        public NPSProducts NPSType => Enum.TryParse<NPSProducts>(Product, true, out var type) ? type : default;
        /// <summary>
        /// Returns the literal "RV" when SubProduct is listed in
        /// Constants.RecreationalVehicleProducts; otherwise it returns Product unchanged.
        /// </summary>
        public string FriendlyType => Constants.RecreationalVehicleProducts.Contains(SubProduct) ? "RV" : Product;
        public string SiteName { get; set; }
        public string State { get; set; }
        public string Status { get; set; }
        public string PlanCode { get; set; }
        public string MediaCode { get; set; }
        public Channel DistributionChannel { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? CancellationDate { get; set; }
        /// <summary>
        /// A null date formats as an empty string, so a missing expiration leaves the text ending
        /// in " - ". The "/" in the format is the culture's date separator, not a fixed slash.
        /// </summary>
        public string FriendlyDateRange => $"{EffectiveDate:MM/dd/yyyy} - {ExpirationDate:MM/dd/yyyy}";
        public int? EndorsementNumber { get; set; }
        public int QuoteNumber { get; set; }
        public int? FirmId { get; set; }
        public int RateManual { get; set; }
        public int AccountHolderId { get; set; }
        public int DesiredDraftDay { get; set; }
        /// <summary>
        /// Starts as an empty instance so Flags is never null before a factory replaces it.
        /// </summary>
        public PolicyFlagsModel Flags { get; set; } = new PolicyFlagsModel();
        public ContactInformationModel ContactInformation { get; set; }
        public AgentDetailsModel AgentDetails { get; set; }
        public BillingDetailsModel BillingDetails { get; set; }
        public List<DiscountModel> Discounts { get; set; } = new List<DiscountModel>();
        public List<CoverageModel> Coverages { get; set; } = new List<CoverageModel>();

        /// <summary>
        /// Virtual so AssociatedPolicyModel can return the number of the policy it belongs to.
        /// </summary>
        public virtual string GetRootPolicyNumber() => PolicyNumber;

        /// <summary>
        /// Returns null for an AssociatedPolicyModel. A HouseholdPolicyModel passes, because it
        /// derives from PolicyModel.
        /// </summary>
        public PolicyModel AsPolicy() => this as PolicyModel;

        /// <summary>
        /// A null core resets every field set here to null, 0 or the enum default, overwriting any
        /// earlier values. EndorsementNumber, CancellationDate, DesiredDraftDay and Flags are left
        /// for callers to set.
        /// </summary>
        protected void SetCoreDetails(CoreDetails core)
        {
            PolicyId = core?.PolicyId ?? 0;
            PolicyNumber = core?.PolicyNumber;
            Suffix = core?.PolicySuffix;
            Product = core?.Product;
            SubProduct = core?.SubProduct;
            ProductVersion = core?.ProductVersion;
            SiteName = core?.SiteName;
            State = core?.State;
            Status = core?.PolicyStatus;
            PlanCode = core?.PlanCode;
            MediaCode = core?.MediaCode;
            DistributionChannel = core?.DistributionChannel ?? default;
            EffectiveDate = core?.EffectiveDate;
            ExpirationDate = core?.ExpirationDate;
            QuoteNumber = core?.QuoteNumber ?? 0;
            FirmId = core?.FirmId;
            RateManual = core?.RateManual ?? 0;
        }
    }

    /// <summary>
    /// An auto (or other non-household) policy term. The shallow form holds the core details
    /// only; the full form adds vehicles, drivers, coverages, billing and the associated policies.
    /// </summary>
    public class PolicyModel : PolicyBase, IFromBusinessEntity<PolicyResponse, PolicyModel>
    {
        public List<VehicleModel> Vehicles { get; set; } = new List<VehicleModel>();
        public List<DriverModel> Drivers { get; set; } = new List<DriverModel>();
        public List<AncillaryProductModel> AncillaryProducts { get; set; } = new List<AncillaryProductModel>();
        public List<LineOfBusiness> LineOfBusinesses { get; set; } = new List<LineOfBusiness>();
        public List<AssociatedPolicyModel> AssociatedPolicies { get; set; } = new List<AssociatedPolicyModel>();
        public string GetFriendlyDateRange => FriendlyDateRange;

        public static PolicyModel FromShallowBusinessEntity(PolicyResponse entity) => Fill(new PolicyModel(), entity, false);

        public static PolicyModel FromBusinessEntity(PolicyResponse entity) => Fill(new PolicyModel(), entity, true);

        /// <summary>
        /// Generic so HouseholdPolicyModel can reuse it and get its own type back. The shallow part
        /// tolerates a null PolicyInfo through ?., but the full part dereferences info directly and
        /// throws if it is null.
        /// </summary>
        protected static T Fill<T>(T policy, PolicyResponse entity, bool full) where T : PolicyModel
        {
            var info = entity.PolicyInfo;
            policy.SetCoreDetails(info?.CoreDetails);
            policy.EndorsementNumber = info?.LatestEndorsementInformation?.EndorsementNumber;
            policy.CancellationDate = info?.SubData?.PolicyCancellationDate;
            policy.DesiredDraftDay = info?.SubData?.DesiredDraftDay ?? 0;
            policy.Flags = PolicyFlagsModel.FromBusinessEntity(info);
            if (!full)
                return policy;

            // ContactInformation is passed on without a null check, unlike the agent and billing
            // details below, which become null when absent.
            policy.ContactInformation = ContactInformationModel.FromBusinessEntity(info.ContactInformation);
            policy.AgentDetails = info.AgentDetails is null ? null : AgentDetailsModel.FromBusinessEntity(info.AgentDetails);
            policy.BillingDetails = info.BillingDetails is null ? null : BillingDetailsModel.FromBusinessEntity(info.BillingDetails);
            // Each missing list becomes an empty list, so consumers can enumerate without null
            // checks.
            policy.Vehicles = info.Vehicles?.Select(VehicleModel.FromBusinessEntity).ToList() ?? new List<VehicleModel>();
            policy.Drivers = info.Drivers?.Select(DriverModel.FromBusinessEntity).ToList() ?? new List<DriverModel>();
            policy.Discounts = info.PolicyDiscounts?.Select(DiscountModel.FromBusinessEntity).ToList() ?? new List<DiscountModel>();
            policy.Coverages = info.PolicyLevelCoverages?.Select(CoverageModel.FromBusinessEntity).ToList() ?? new List<CoverageModel>();
            policy.AncillaryProducts = info.AncillaryProducts?.Select(AncillaryProductModel.FromBusinessEntity).ToList() ?? new List<AncillaryProductModel>();
            // Assigned as received, without mapping to client models.
            policy.LineOfBusinesses = info.LineOfBusinesses ?? new List<LineOfBusiness>();
            // Each associated entry is paired with this policy's info, so the associated model can
            // read the root number, flags and agent from its parent.
            policy.AssociatedPolicies = entity.AssociatedPolicies?.Select(a => AssociatedPolicyModel.FromBusinessEntity((a, info))).ToList() ?? new List<AssociatedPolicyModel>();
            return policy;
        }
    }

    /// <summary>
    /// A household policy term: a policy with its insured properties.
    /// </summary>
    public class HouseholdPolicyModel : PolicyModel
    {
        public List<PropertyModel> Properties { get; set; } = new List<PropertyModel>();

        /// <summary>
        /// Hides PolicyModel.FromBusinessEntity with new, so a call through the PolicyModel type
        /// builds a plain PolicyModel without properties.
        /// </summary>
        public static new HouseholdPolicyModel FromBusinessEntity(PolicyResponse entity)
        {
            var policy = Fill(new HouseholdPolicyModel(), entity, true);
            var household = entity.PolicyInfo.HouseholdPolicyInfo;
            policy.Properties = household?.Properties?.Select(PropertyModel.FromBusinessEntity).ToList() ?? new List<PropertyModel>();
            // Household coverages are appended after the policy-level ones. For example, 2
            // policy-level and 3 household coverages give 5 entries, with the policy-level ones
            // first.
            if (household?.Coverages is not null)
                policy.Coverages.AddRange(household.Coverages.Select(CoverageModel.FromBusinessEntity));
            return policy;
        }
    }

    /// <summary>
    /// A policy that belongs to another one (for example the life policy of a household); its
    /// root policy number is the number of the policy it belongs to.
    /// </summary>
    public class AssociatedPolicyModel : PolicyBase, IFromBusinessEntity<(AssociatedPolicy, PolicyInfo), AssociatedPolicyModel>
    {
        public string RootPolicyNumber { get; set; }

        /// <summary>
        /// The shallow form never sets RootPolicyNumber, so it falls back to the policy's own
        /// number.
        /// </summary>
        public override string GetRootPolicyNumber() => RootPolicyNumber ?? PolicyNumber;

        /// <summary>
        /// Fills only the core details and flags; there is no root number, endorsement, contact,
        /// agent or coverages.
        /// </summary>
        public static AssociatedPolicyModel FromShallowBusinessEntity(PolicyResponse entity)
        {
            var policy = new AssociatedPolicyModel();
            policy.SetCoreDetails(entity.PolicyInfo?.CoreDetails);
            policy.Flags = PolicyFlagsModel.FromBusinessEntity(entity.PolicyInfo);
            return policy;
        }

        public static AssociatedPolicyModel FromBusinessEntity((AssociatedPolicy, PolicyInfo) entity)
        {
            var (associated, parent) = entity;
            // A null parent leaves RootPolicyNumber null, so GetRootPolicyNumber falls back to
            // PolicyNumber.
            var policy = new AssociatedPolicyModel { RootPolicyNumber = parent?.CoreDetails?.PolicyNumber };
            // A null Product sends null to SetCoreDetails, which zeroes the core fields.
            policy.SetCoreDetails(associated.Product?.CoreDetail);
            policy.EndorsementNumber = associated.CurrentEndorsement?.EndorsementNumber;
            // Flags come from the parent's info, not from the associated entry, so both policies
            // show the same state.
            policy.Flags = PolicyFlagsModel.FromBusinessEntity(parent);
            // The associated entry itself is not null-checked and must be present.
            policy.ContactInformation = ContactInformationModel.FromBusinessEntity(associated.ContactInformation);
            policy.AgentDetails = parent?.AgentDetails is null ? null : AgentDetailsModel.FromBusinessEntity(parent.AgentDetails);
            policy.Coverages = associated.Product?.Coverages?.Select(CoverageModel.FromBusinessEntity).ToList() ?? new List<CoverageModel>();
            return policy;
        }
    }
}
