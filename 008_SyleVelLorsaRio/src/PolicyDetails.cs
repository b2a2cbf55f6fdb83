/*
 * Groups one policy's data as settable properties, from core details and endorsement history to
 * vehicles, drivers, contacts, products and discounts; every member is nullable and starts null.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy;

public class PolicyDetails
{
    public CorePolicyDetails? CorePolicyDetails { get; set; }

    public SubDataInfo? SubData { get; set; }

    public EndorsementHistoryInfo? EndorsementHistory { get; set; }

    /// <summary>
    /// Lists start null rather than empty, so callers must tell an absent list from one without
    /// entries.
    /// </summary>
    public List<VehicleInfo>? Vehicles { get; set; }

    public List<DriverInfo>? Drivers { get; set; }

    public List<AuthorizedUserInfo>? AuthorizedUsers { get; set; }

    public AgentDetailsInfo? AgentInformation { get; set; }

    public AddressInfo? GaragingAddress { get; set; }

    public List<PhoneNumberInfo>? PhoneNumbers { get; set; }

    public List<AdditionalInterestsInfo>? AdditionalInterests { get; set; }

    public List<AncillaryProduct>? AncillaryProducts { get; set; }

    public List<SubDataHash>? SubDataHashSets { get; set; }

    public List<NsfPolicyRestriction>? NsfPolicyRestrictions { get; set; }

    public List<Discount>? PolicyDiscounts { get; set; }
}
