// Back-end stand-in for the app's REST API: the e-signature status (IESignatureApi's
// GetESignatureStatus), with a link to the signing site while the policy's documents wait for a
// signature, and a plain stand-in of that signing site on this server: it shows what is to be
// signed, records the signature or the decline on the policy and sends the browser back to the
// app's return URI (the request's PopPage) with the event.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.BusinessEntity.Esignature;
using SyleVel.LorsaRio.Models.Enums;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class ESignatureRoutes
{
    /// <summary>The events the signing site sends back to the app.</summary>
    public const string SignComplete = "SignComplete";
    public const string Decline = "Decline";

    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/ESignaturePortal", (string token) => store.ESignatureTokens.TryGetValue(token ?? "", out var signing) && store.Policy(signing.PolicyId) is { } policy
            ? Results.Content($"<html><body><h1>Sign your policy documents</h1><p>Policy {policy.PolicyNumber}, " +
                              $"{policy.PolicyInfo.ContactInformation.FirstName} {policy.PolicyInfo.ContactInformation.LastName}: " +
                              $"{string.Join(", ", policy.Documents.Select(d => d.FileName))}</p>" +
                              $"<form method=\"post\"><input type=\"hidden\" name=\"Token\" value=\"{token}\"/>" +
                              "<button name=\"Action\" value=\"sign\">Sign</button><button name=\"Action\" value=\"decline\">Decline</button></form></body></html>", "text/html")
            : Results.Unauthorized());
        app.MapPost("/ESignaturePortal", async (HttpRequest http) =>
        {
            var form = await http.ReadFormAsync();
            if (!store.ESignatureTokens.Remove(form["Token"].ToString(), out var signing) || store.Policy(signing.PolicyId) is not { } policy)
                return Results.Unauthorized();
            var signed = form["Action"] == "sign";
            policy.ESignature = signed ? EsigNotification.Esigned : EsigNotification.Declined;
            return Results.Redirect($"{signing.ReturnUri}?event={(signed ? SignComplete : Decline)}");
        });
    }

    /// <summary>
    /// The policy's signing state; while its documents wait for a signature (Outstanding), a link into
    /// the signing site (the site "ESignature", on this server when it is a path) with a one-time token.
    /// </summary>
    public static GetEsignatureURLWithStatusResponse Status(Store store, ProduceEsignatureUrlRequest request, HttpRequest http)
    {
        var policy = store.Policy(request.PolicyId);
        if (policy is null)
            return Fail<GetEsignatureURLWithStatusResponse>(PolicyRoutes.PolicyNotFound);
        var response = Ok(new GetEsignatureURLWithStatusResponse { EsigNotification = policy.ESignature });
        if (policy.ESignature == EsigNotification.Outstanding && store.Sites.TryGetValue("ESignature", out var site))
        {
            var token = Guid.NewGuid().ToString("N");
            store.ESignatureTokens[token] = (policy.PolicyId, request.PopPage);
            response.EsignatureInfo.PolicyId = policy.PolicyId;
            response.EsignatureInfo.Url = $"{new Uri(new Uri($"{http.Scheme}://{http.Host}"), site).AbsoluteUri}?token={token}";
        }
        return response;
    }
}
