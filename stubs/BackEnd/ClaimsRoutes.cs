// Back-end stand-in for the app's REST API: the claims portal link (IClaimsApi's GetClaimsUrl) and a
// plain stand-in of the claims portal it leads to, on this server: the portal takes the token that
// came with the link and opens the claim report of the token's policy.
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.BusinessEntity.Claims;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class ClaimsRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/Claims/GetClaimsUrl", (GetFNOLRequest request, HttpRequest http) => ClaimsUrl(store, request, http));
        app.MapPost("/ClaimsPortal", async (HttpRequest http) =>
        {
            var form = await http.ReadFormAsync();
            return store.ClaimsPortalTokens.TryGetValue(form["Token"].ToString(), out var policyNumber)
                ? Results.Redirect($"/ClaimsPortal/Report?policyNumber={policyNumber}&application={Uri.EscapeDataString(form["ApplicationName"].ToString())}")
                : Results.Unauthorized();
        });
        app.MapGet("/ClaimsPortal/Report", (string policyNumber, string application) => store.Policy(policyNumber) is { } policy
            ? Results.Content($"<html><body><h1>Report a claim</h1><p>{application}: policy {policy.PolicyNumber}, " +
                              $"{policy.PolicyInfo.ContactInformation.FirstName} {policy.PolicyInfo.ContactInformation.LastName}</p></body></html>", "text/html")
            : Results.NotFound());
    }

    /// <summary>
    /// The portal's address (the site "Claims", on this server when it is a path) with a token for the
    /// policy; no address when the store names no claims site.
    /// </summary>
    private static GetFNOLResponse ClaimsUrl(Store store, GetFNOLRequest request, HttpRequest http)
    {
        var policy = store.Policy(request.PolicyNumber);
        if (policy is null)
            return Fail<GetFNOLResponse>(PolicyRoutes.PolicyNotFound);
        if (!store.Sites.TryGetValue("Claims", out var site))
            return Ok(new GetFNOLResponse());
        var token = Guid.NewGuid().ToString("N");
        store.ClaimsPortalTokens[token] = policy.PolicyNumber;
        return Ok(new GetFNOLResponse
        {
            FNOLUrl = new Uri(new Uri($"{http.Scheme}://{http.Host}"), site).AbsoluteUri, JWToken = token, ApplicationName = request.ThemeName.ToString()
        });
    }
}
