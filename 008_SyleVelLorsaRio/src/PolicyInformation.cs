/*
 * Bundles a policy view, from addresses, core policy and agent to drivers, vehicles, coverages,
 * properties, discounts and sub-data; every member is nullable and starts null.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household;

public class PolicyInformation
{
    public List<PolicyAddresseInfo>? PolicyAddresses { get; set; }

    public CorePolicyDetails? Policy { get; set; }

    /// <summary>
    /// The full name takes this type from the Policy namespace, which is not imported here.
    /// </summary>
    public SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.EndorsementHistoryInfo? CurrentEndorsement { get; set; }

    public AgentDetailsInfo? Agent { get; set; }

    public PersonInfo? NamedInsured { get; set; }

    public List<PersonInfo>? Drivers { get; set; }

    public List<VehicleInfo>? Vehicles { get; set; }

    public List<CoverageInfo>? HomeCoverages { get; set; }

    public List<LineOfBusiness>? LOBs { get; set; }

    public List<PropertyInfo>? Properties { get; set; }

    public List<Discount>? Discounts { get; set; }

    public SyleVel.API.Rest.NPSInternalProxyService.Household.PolicySubData? policySubData { get; set; }
}
