// Back-end stand-in for the app's REST API: the other routes the app's jobs call: app features
// and rate-manual routing (IAppUtilityApi), endorsement eligibility, notifications, id cards,
// e-signature status, documents, claims, paperless, push opt-in, web-site links and the store locator.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Claims;
using SyleVel.LorsaRio.Models.BusinessEntity.Esignature;
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using SyleVel.LorsaRio.Models.BusinessEntity.Notifications;
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Paperless;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator;
using SyleVel.LorsaRio.Models.Enums;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class ServiceRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/AppUtility/GetAppFeatures", (string appName) => store.AppFeatures.FirstOrDefault(f => Same(f.Key, appName)).Value is { } features
            ? Ok(new AppNameFeatureResponse { AppNameFeatures = features })
            : Fail<AppNameFeatureResponse>("Unknown app."));
        app.MapGet("/AppUtility/GetAppStateRolloutDetails", (string appName) =>
            Ok(new AppStateRolloutsResponse { AppStateRollouts = store.AppRollouts.Where(r => Same(r.AppName, appName)).ToList() }));
        app.MapGet("/AppUtility/GetAppNameByRateManual", (int rateManual) =>
            Ok(new AppStateRolloutsResponse { AppStateRollouts = store.AppRollouts.Where(r => r.RateManual == rateManual && r.IsActive).ToList() }));
        app.MapGet("/AppUtility/HasValidRateManual", (string appName, string policyNumber) => HasValidRateManual(store, appName, policyNumber));
        app.MapGet("/AgentProfile/GetCompanyContactInfo", (int rateManual) => store.CompanyContacts.FirstOrDefault(c => c.RateManual == rateManual) is { } contact
            ? Ok(new GetCompanyContactInfoResponse { PhoneNumber = contact.PhoneNumber, Email = contact.Email, WebSiteUrl = contact.WebSiteUrl })
            : Fail<GetCompanyContactInfoResponse>("No contact data for that rate manual."));
        app.MapPost("/Bridge/GetSelfServiceUrl", (GetBridgeURLRequest request) => Bridge(store, request));
        app.MapPost("/EndorsementBridge/GetBridgeUrl", (GetBridgeURLRequest request) => Bridge(store, request));
        app.MapPost("/Documents/GetPolicySummaryDocs", (GetPolicySummaryDocsRequest request) => store.Policy(request.PolicyID) is { } policy
            ? Ok(new GetPolicySummaryDocsResponse { PolicyDocsInfo = policy.Documents.Where(d => d.FileType != "Contract").ToList() })
            : Fail<GetPolicySummaryDocsResponse>(PolicyRoutes.PolicyNotFound));
        app.MapPost("/Documents/GetPolicyContracts", (GetPolicySummaryDocsRequest request) => store.Policy(request.PolicyID) is { } policy
            ? Ok(new GetPolicyRelatedInsertsDocsResponse { PolicyRelatedInsertsInfo = policy.Documents.Where(d => d.FileType == "Contract").ToList() })
            : Fail<GetPolicyRelatedInsertsDocsResponse>(PolicyRoutes.PolicyNotFound));
        app.MapPost("/Documents/DownloadPolicySummaryDocument", (GetPolicySummaryDocsRequest request, string libraryIndex) => Document(store, request, libraryIndex));
        app.MapPost("/Documents/DownloadPolicyContract", (GetPolicySummaryDocsRequest request, string libraryIndex) => Document(store, request, libraryIndex));
        app.MapPost("/Paperless/EnrollGoPaperless", (EnrollGoPaperlessRequest request) => Paperless<EnrollGoPaperlessResponse>(store.Policy(request.PolicyId)));
        app.MapPost("/Paperless/ConfirmGoPaperless", (ConfirmGoPaperlessRequest request) => Paperless<ConfirmGoPaperlessResponse>(store.Policy(request.PolicyId)));
        app.MapPost("/Airship/OptInPushNotifications", (OptInOptOutPushRequest request) => Push(store, request, true));
        app.MapPost("/Airship/OptOutPushNotifications", (OptInOptOutPushRequest request) => Push(store, request, false));
        app.MapGet("/EndorsementBridge/IsPolicyEligibleForEndorsements", (string policyNumber) =>
            store.Policy(policyNumber)?.PolicyInfo.CoreDetails is { IsPolicyCancelled: false, IsPolicyLocked: false });
        app.MapGet("/Notification/GetNotifications", (int policyId, string popPage, string policyNumber) =>
            Notifications(store.Policy(policyId) ?? store.Policy(policyNumber)));
        app.MapPost("/IDCard/GenerateIdCards", (IDCardRequest request) => Generate(store, request));
        app.MapPost("/IDCard/EmailIdCards", (EmailIdCardPrintRequest request) => Generate(store, request));
        app.MapPost("/IDCard/MailIdCards", (MailIdCardPrintRequest request) => Generate(store, request));
        app.MapPost("/IDCard/FaxIdCards", (FaxIdCardPrintRequest request) => Generate(store, request));
        app.MapGet("/IDCard/DownloadIDcards", (string jobId) => Download(store, jobId));
        app.MapPost("/ESignature/GetESignatureStatus", (ProduceEsignatureUrlRequest request, HttpRequest http) => ESignatureRoutes.Status(store, request, http));
        app.MapGet("/Claims/GetClaims", (string policyNumber) => store.Terms(policyNumber) is { Count: > 0 } terms
            ? Ok(new GetClaimsByPolicyNumberResponse { Claims = terms.SelectMany(t => t.Claims).ToList() })
            : Fail<GetClaimsByPolicyNumberResponse>(PolicyRoutes.PolicyNotFound));
        app.MapGet("/StoreLocator/GetStoreLocations", () => Ok(new GetLocationsResponse { StoreLocationInfo = store.Stores }));
        app.MapPost("/StoreLocator/GetLocationInfo", (GetLocationInfoRequest request) => store.Stores.FirstOrDefault(s => s.ID == request.Id) is { } location
            ? Ok(new GetLocationInfoResponse { StoreLocationInfo = location })
            : Fail<GetLocationInfoResponse>("Store not found."));
    }

    private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Whether the app serves the policy's rate manual; if not, the apps that do, to send the user there.
    /// </summary>
    private static HasValidRateManualResponse HasValidRateManual(Store store, string appName, string policyNumber)
    {
        var rateManual = store.Policy(policyNumber)?.PolicyInfo.CoreDetails.RateManual;
        if (rateManual is null)
            return Fail<HasValidRateManualResponse>(PolicyRoutes.PolicyNotFound);
        var apps = store.AppRollouts.Where(r => r.RateManual == rateManual && r.IsActive).Select(r => r.AppName).Distinct().ToList();
        var valid = apps.Any(a => Same(a, appName));
        var response = Ok(new HasValidRateManualResponse { HasValidRateManual = valid });
        if (!valid)
            response.AppNamePlatformUrls.AddRange(store.AppUrls.Where(u => apps.Any(a => Same(a, u.ApplicationName))));
        return response;
    }

    /// <summary>
    /// A one-time link into the self-service site for the page asked for, and the policy asked for or
    /// else the user's (the self-service bridge names only the user).
    /// </summary>
    private static GetBridgeURLResponse Bridge(Store store, GetBridgeURLRequest request)
    {
        var policy = request.PolicyId != 0 ? store.Policy(request.PolicyId) : store.User(request.UserName)?.PolicyNumbers.Select(store.Policy).FirstOrDefault();
        if (policy is null)
            return Fail<GetBridgeURLResponse>(PolicyRoutes.PolicyNotFound);
        var token = Guid.NewGuid().ToString("N");
        return Ok(new GetBridgeURLResponse
        {
            BridgeURL = $"{request.DestinationAppUrl ?? store.Sites["SelfService"]}?policyId={policy.PolicyId}&page={request.DestinationAppPageName}&token={token}",
            TokenID = token, PageName = request.DestinationAppPageName
        });
    }

    /// <summary>The PDF of the document of that library index, as base64 text (empty when the policy has no such document).</summary>
    internal static IResult Document(Store store, GetPolicySummaryDocsRequest request, string libraryIndex)
    {
        var policy = store.Policy(request.PolicyID);
        var document = policy?.Documents.FirstOrDefault(d => d.LibraryIndex == libraryIndex);
        if (document is null)
            return Results.Text("");
        var contact = policy.PolicyInfo.ContactInformation;
        var lines = new[] { document.FileName, $"Policy {policy.PolicyNumber}", $"Insured: {contact.FirstName} {contact.LastName}", $"Effective {document.EffectiveDate:MM/dd/yyyy}" };
        return Results.Text(Convert.ToBase64String(DocumentRoutes.Pdf(lines)));
    }

    /// <summary>Documents by e-mail from now on: the paperless offer is taken off the policy.</summary>
    internal static T Paperless<T>(PolicyRecord policy) where T : SyleVel.LorsaRio.Models.BusinessEntity.IBaseResponse, new()
    {
        if (policy is null)
            return Fail<T>(PolicyRoutes.PolicyNotFound);
        var subData = policy.PolicyInfo.SubData ??= new();
        subData.DocumentDeliveryMethod = "Email";
        subData.IsEligibleForEnrollGopaperless = false;
        policy.Notifications.RemoveAll(n => n.Type == NotificationTypeEnum.Paperless);
        return Ok(new T());
    }

    private static OptInOptOutPushResponse Push(Store store, OptInOptOutPushRequest request, bool optIn)
    {
        if (string.IsNullOrEmpty(request.ChannelId))
            return Fail<OptInOptOutPushResponse>("A channel id is required.");
        if (optIn)
            store.PushChannels[request.ChannelId] = request;
        else
            store.PushChannels.Remove(request.ChannelId);
        return Ok(new OptInOptOutPushResponse());
    }

    /// <summary>The policy's notifications, led by a payment notice while an amount is due.</summary>
    private static NotificationsResponse Notifications(PolicyRecord policy)
    {
        if (policy is null)
            return Fail<NotificationsResponse>(PolicyRoutes.PolicyNotFound);
        var notifications = policy.Notifications.ToList();
        if (policy.Billing?.CurrentAmountDue > 0)
            notifications.Insert(0, new NotificationInfo
            {
                Type = NotificationTypeEnum.Payment,
                Message = string.Format(CultureInfo.InvariantCulture, "A payment of ${0:0.00} is due {1:MM/dd/yyyy}.", policy.Billing.CurrentAmountDue, policy.Billing.AmountDueDate)
            });
        return Ok(new NotificationsResponse { Notifications = notifications });
    }

    /// <summary>An id-card job for the policy: downloaded later by its job id (e-mail, mail and fax are queued the same way).</summary>
    private static ProcessIDCardResponse Generate(Store store, IDCardRequest request)
    {
        if (store.Policy(request.PolicyId) is null)
            return Fail<ProcessIDCardResponse>(PolicyRoutes.PolicyNotFound);
        var jobId = Guid.NewGuid();
        store.IdCardJobs[jobId] = request;
        return Ok(new ProcessIDCardResponse { JobId = jobId, PrintSubmissionStatus = "Submitted" });
    }

    /// <summary>The id card as a PDF: the policy, its term and each vehicle (or the one unit asked for).</summary>
    private static DownloadIDCardResponse Download(Store store, string jobId)
    {
        if (!Guid.TryParse(jobId, out var id) || !store.IdCardJobs.TryGetValue(id, out var request))
            return Fail<DownloadIDCardResponse>("ID card job not found.");
        var info = store.Policy(request.PolicyId).PolicyInfo;
        var card = new List<string>
        {
            $"Insurance Identification Card - Policy {info.CoreDetails.PolicyNumber}",
            $"Insured: {info.ContactInformation.FirstName} {info.ContactInformation.LastName}",
            $"Effective: {info.CoreDetails.EffectiveDate:MM/dd/yyyy}  Expires: {info.CoreDetails.ExpirationDate:MM/dd/yyyy}"
        };
        foreach (var v in (info.Vehicles ?? new()).Where(v => v.IsRemoved != true && (request.UnitNumber == 0 || v.UnitNumber == request.UnitNumber)))
            card.Add($"{v.Year} {v.Make} {v.Model}  VIN {v.VehicleIdentificationNumber}");
        return Ok(new DownloadIDCardResponse { DocumentByteStream = DocumentRoutes.Pdf(card) });
    }
}
