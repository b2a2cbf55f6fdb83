// Back-end stand-in for the app's REST API: the policy routes (IPolicyApi, IProfileApi's phone
// routes): terms, policy details, billing, coverages, and the insured's e-mail and phones.
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.Models.BusinessEntity.Coverages;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.Enums;
using Coverage = SyleVel.LorsaRio.Models.BusinessEntity.Coverages.Coverage;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class PolicyRoutes
{
    public const string PolicyNotFound = "Policy not found.";

    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/Policy/GetPolicyTerms", (string policyNumber) => Terms(store, policyNumber));
        app.MapGet("/Policy/GetPolicyInformationByPolicyId", (int policyId) => Details(store.Policy(policyId)));
        app.MapGet("/Policy/GetPolicyInformationByTerm", (string policyNumber, int policyTerm) =>
            Details(store.Terms(policyNumber).FirstOrDefault(p => (int)p.Term == policyTerm)));
        app.MapGet("/Policy/LoadShallowPolicyByPolicyNumber", (string policyNumber) => Details(store.Policy(policyNumber)));
        app.MapGet("/Policy/IsRenewalTermAvailable", (string policyNumber) => store.Terms(policyNumber).Any(p => p.Term == PolicyTerm.Renewal));
        app.MapGet("/Policy/GetRenewalTermInfo", (string policyNumber) => Terms(store, policyNumber, PolicyTerm.Renewal));
        app.MapGet("/Policy/GetBillingsDetailsByPolicyID", (int policyId, string product) => Billing(store.Policy(policyId)));
        app.MapGet("/Policy/GetAdditionalBillingsDetails", (string policyId, string product, string policyNumber, string policyStatus) =>
            Billing(int.TryParse(policyId, out var id) ? store.Policy(id) : store.Policy(policyNumber)));
        app.MapGet("/Policy/IsSelfPropelledVehiclePolicy", (int endorsementNumber, int policyId) =>
            store.Policy(policyId)?.PolicyInfo.Vehicles?.Any(v => v.IsSelfPropelled == true) ?? false);
        app.MapGet("/Policy/GetAllActiveCoverages", (int policyId) => Coverages(store.Policy(policyId)));
        app.MapPost("/Policy/UpdateEmailAddress", (UpdateEmailRequest request) => UpdateEmail(store, request));
        app.MapPost("/Policy/LoadPhoneNumbersByPolicyId", (int policyId) => store.Policy(policyId) is { } policy
            ? Ok(new LoadPhoneNumbersResponse { PhoneNumbers = policy.PolicyInfo.ContactInformation.PhoneNumbers })
            : Fail<LoadPhoneNumbersResponse>(PolicyNotFound));
        app.MapPost("/Policy/UpdatePolicyPhoneNumbers", (UpdatePolicyPhoneNumbersRequest request) => UpdatePhones(store, request));
    }

    private static LoadPolicyTermsResponse Terms(Store store, string policyNumber, PolicyTerm? only = null)
    {
        var terms = store.Terms(policyNumber).Where(p => only is null || p.Term == only).ToList();
        if (terms.Count == 0)
            return new LoadPolicyTermsResponse { Successful = false, Messages = new() { PolicyNotFound }, PolicyTerms = new() };
        return Ok(new LoadPolicyTermsResponse
        {
            PolicyTerms = terms.Select(p => new PolicyTermInfo
            {
                PolicyId = p.PolicyId, PolicyTerm = p.Term, PolicySuffix = p.PolicyInfo.CoreDetails.PolicySuffix,
                EffectiveDate = p.PolicyInfo.CoreDetails.EffectiveDate, ExpirationDate = p.PolicyInfo.CoreDetails.ExpirationDate,
                AgentGroup = p.PolicyInfo.AgentDetails?.AgentGroup ?? 0
            }).ToList()
        });
    }

    private static PolicyResponse Details(PolicyRecord policy) => policy is null
        ? Fail<PolicyResponse>(PolicyNotFound)
        : Ok(new PolicyResponse { PolicyInfo = policy.PolicyInfo, AccountHolderId = policy.AccountHolderId, AssociatedPolicies = new() });

    /// <summary>BillingDetailsService maps BillingDetails even from a failed answer: it is never null.</summary>
    private static BillingDetailsResponse Billing(PolicyRecord policy) => policy is null
        ? new BillingDetailsResponse { Successful = false, Messages = new() { PolicyNotFound }, BillingDetails = new BillingDetails() }
        : Ok(new BillingDetailsResponse { BillingDetails = policy.Billing });

    private static GetAllCoveragesResponse Coverages(PolicyRecord policy)
    {
        if (policy is null)
            return Fail<GetAllCoveragesResponse>(PolicyNotFound);
        var info = policy.PolicyInfo;
        // The app reads a coverage's code as its name, its name as the display name and the
        // deductible (else the printed limit) as its value.
        List<Coverage> Map(IEnumerable<CoreCoverage> coverages, string level) => coverages.Where(c => c.IsRemoved != true).Select(c => new Coverage
        {
            CoverageName = c.CoverageCode, CoverageDescription = c.CoverageName, PrintDisplay = c.CoverageName, Limit = c.Limit ?? c.DeductibleAmount,
            PrintValue = c.DeductibleAmount ?? c.PrintDisplay, EffectiveDate = c.EffectiveDate, CoverageType = c.CoverageCode,
            CoverageLevel = level, Status = "Active", UnitNumber = c.UnitNumber
        }).ToList();
        return Ok(new GetAllCoveragesResponse
        {
            PolicyLevelCoverages = Map(info.PolicyLevelCoverages ?? new(), "Policy"),
            VehicleLevelCoverages = Map((info.Vehicles ?? new()).Where(v => v.IsRemoved != true).SelectMany(v => v.Coverages ?? new()), "Vehicle"),
            // An ancillary product's coverages go by the product's code, each named by its type; a
            // product without coverages of its own (roadside, ...) is one active coverage named by it.
            AncillaryCoverages = (info.AncillaryProducts ?? new()).SelectMany(a => a.Coverages is { Count: > 0 } coverages
                ? coverages.Select(c => new Coverage
                {
                    CoverageName = a.CoreDetails?.Product, CoverageDescription = c.Type, PrintDisplay = c.Type, Limit = c.Level,
                    AnnualPremium = c.PremiumAmount ?? 0, EffectiveDate = a.CoreDetails?.EffectiveDate, CoverageLevel = "Ancillary",
                    Status = a.CoreDetails?.PolicyStatus ?? "Active"
                })
                : new[]
                {
                    new Coverage
                    {
                        CoverageName = a.CoreDetails?.Product, CoverageDescription = a.CoreDetails?.Product, EffectiveDate = a.CoreDetails?.EffectiveDate,
                        CoverageLevel = "Ancillary", Status = a.CoreDetails?.PolicyStatus ?? "Active"
                    }
                }).ToList()
        });
    }

    /// <summary>The insured's e-mail, on every term of the policy number, read back by the next policy load.</summary>
    private static UpdateEmailResponse UpdateEmail(Store store, UpdateEmailRequest request)
    {
        var terms = store.Terms(request.PolicyNumber);
        if (terms.Count == 0)
            return Fail<UpdateEmailResponse>(PolicyNotFound);
        if (string.IsNullOrWhiteSpace(request.EmailAddress) || !request.EmailAddress.Contains('@'))
            return Fail<UpdateEmailResponse>("Enter a valid e-mail address.");
        foreach (var term in terms)
        {
            term.PolicyInfo.ContactInformation.EmailAddress = request.EmailAddress.Trim();
            if (term.Billing is not null)
                term.Billing.InsuredEmail = request.EmailAddress.Trim();
        }
        return Ok(new UpdateEmailResponse());
    }

    private static UpdatePolicyPhoneNumbersResponse UpdatePhones(Store store, UpdatePolicyPhoneNumbersRequest request)
    {
        var policy = store.Policy(request.PolicyId);
        if (policy is null)
            return Fail<UpdatePolicyPhoneNumbersResponse>(PolicyNotFound);
        foreach (var term in store.Terms(policy.PolicyNumber))
        {
            var phones = term.PolicyInfo.ContactInformation.PhoneNumbers ??= new();
            foreach (var phone in request.PhoneNumbers ?? new())
            {
                phones.RemoveAll(p => p.Type == phone.Type);
                if (phone.IsDelete != true)
                    phones.Add(phone);
            }
            phones.Sort((a, b) => (a.Priority ?? 0).CompareTo(b.Priority ?? 0));
        }
        return Ok(new UpdatePolicyPhoneNumbersResponse());
    }
}
