// Back-end stand-in for the app's REST API: the reinstatement routes (IPolicyApi's
// GetReinstatementDetails): what it takes to reinstate a cancelled policy, as the store holds it.
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.Models.BusinessEntity.Reinstatement;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class ReinstatementRoutes
{
    public const string NoReinstatement = "The policy has no reinstatement details.";

    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/Reinstatement/GetReinstatementDetails", (string policyNumber) => store.Policy(policyNumber) is not { } policy
            ? Fail<GetReinstatementDetailsResponse>(PolicyRoutes.PolicyNotFound)
            : policy.Reinstatement is { } details ? Ok(details) : Fail<GetReinstatementDetailsResponse>(NoReinstatement));
    }
}
