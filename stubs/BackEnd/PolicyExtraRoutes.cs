// Back-end stand-in for the app's REST API: the policy calls that the app itself does not make
// (IPolicyApi, IMasterDataManagementAPI), over the store's policies:
// - HasAMEPolicy: the policy holds an ancillary product AME (accidental medical expense).
// - Requote: a cancelled policy can be requoted; its link is the caller's base address with the
//   policy, plan code, state, ZIP code, media code and agent of the request.
// - Master data's person key: the account holder id of the policy whose insured has the first and
//   last name, birth date and ZIP code asked for.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.ExternalServices.MasterDataManagement;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Response;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class PolicyExtraRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/Policy/HasAMEPolicy", (int policyId) => store.Policy(policyId) is { } policy
            ? Results.Ok(policy.PolicyInfo.AncillaryProducts?.Any(a => a.CoreDetails?.Product == "AME") ?? false)
            : Results.NotFound());
        app.MapPost("/Policy/IsRequoteEligible", (RequoteURLRequest request) => store.Policy(request.PolicyId) is { } policy
            ? Results.Ok(policy.PolicyInfo.CoreDetails.IsPolicyCancelled)
            : Results.NotFound());
        app.MapPost("/Policy/GetRequoteBridgeURL", (RequoteURLRequest request) => Requote(store.Policy(request.PolicyId), request));
        app.MapPost("/MasterDataManagement/SearchPersonKey", (PersonKeyRequest request) => store.Policies.FirstOrDefault(p => IsPerson(p, request)) is { } policy
            ? Results.Ok(new PersonKeyResponse { PersonKey = policy.AccountHolderId })
            : Results.NotFound());
    }

    private static RequoteURLResponse Requote(PolicyRecord policy, RequoteURLRequest request)
    {
        if (policy is null)
            return Fail<RequoteURLResponse>(PolicyRoutes.PolicyNotFound);
        if (!policy.PolicyInfo.CoreDetails.IsPolicyCancelled)
            return Fail<RequoteURLResponse>("Only a cancelled policy can be requoted.");
        var query = $"policyId={policy.PolicyId}&planCode={request.Plancode}&state={request.State}&zipCode={request.ZipCode}"
                    + $"&mediaCode={request.MediaCode}&agentId={request.AgentID}";
        return Ok(new RequoteURLResponse { IsRequoteEligible = true, ReQuoteRedirectURL = $"{request.BaseURL}?{query}" });
    }

    private static bool IsPerson(PolicyRecord policy, PersonKeyRequest request)
    {
        var contact = policy.PolicyInfo.ContactInformation;
        return Same(contact.FirstName, request.FirstName) && Same(contact.LastName, request.LastName)
               && contact.Dob?.Date == request.BirthDate.Date && contact.HomeAddress?.ZipCode == request.Zip?.Trim();
    }

    private static bool Same(string a, string b) => a is not null && string.Equals(a, b?.Trim(), StringComparison.OrdinalIgnoreCase);
}
